/*
 * Shows the shared code's short messages as an Android toast, registered with the dependency
 * service.
 */
using Android.Widget;
using melviNix.Interfaces;
using velveRex.Droid.Servicios;

[assembly: Xamarin.Forms.Dependency(typeof(Message))]
namespace velveRex.Droid.Servicios
{
    public class Message : IMessage
    {
        public void ShortAlert(string message)
        {
            Toast.MakeText(Android.App.Application.Context, message, ToastLength.Short).Show();
        }
    }
}
