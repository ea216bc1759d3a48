using melviNix.Interfaces;
using ME.Leolin.Shortcutbadger;
using velveRex.Droid.Servicios;

[assembly: Xamarin.Forms.Dependency(typeof(Badge))]
namespace velveRex.Droid.Servicios
{
    public class Badge : IBadge
    {
        /// <summary>
        /// The count on the app's launcher icon; none for zero.
        /// </summary>
        public void SetBadge(int count)
        {
            if (count > 0)
                ShortcutBadger.ApplyCount(Android.App.Application.Context, count);
            else
                ShortcutBadger.RemoveCount(Android.App.Application.Context);
        }
    }
}
