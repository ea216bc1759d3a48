// Stand-in for the ShortcutBadger binding (Xamarin.ShortcutBadger), which asks the phone's launcher
// to draw a count on the app's icon. Here the device's launcher shows it.
using Android.Content;
using Dispositivo;

namespace ME.Leolin.Shortcutbadger
{
    public static class ShortcutBadger
    {
        public static bool ApplyCount(Context context, int badgeCount)
        {
            Sistema.Actual.Insignia = badgeCount;
            return true;
        }

        public static bool RemoveCount(Context context)
        {
            return ApplyCount(context, 0);
        }
    }
}
