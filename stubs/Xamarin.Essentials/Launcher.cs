// Stand-in for the Android build of Xamarin.Essentials (Launcher only): on a phone, Android's
// intents open an address; here the device (ILauncherDevice) plays that part.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public interface ILauncherDevice
    {
        bool PuedeAbrir(Uri uri);

        void Abrir(Uri uri);
    }

    public static class Launcher
    {
        public static ILauncherDevice Dispositivo { get; set; }

        public static Task<bool> CanOpenAsync(string uri)
        {
            return Task.FromResult(Dispositivo.PuedeAbrir(new Uri(uri)));
        }

        public static Task OpenAsync(string uri)
        {
            return OpenAsync(new Uri(uri));
        }

        /// <summary>
        /// As on Android, an address that no installed app handles fails.
        /// </summary>
        public static Task OpenAsync(Uri uri)
        {
            if (!Dispositivo.PuedeAbrir(uri))
                throw new FeatureNotSupportedException("No app handles " + uri + ".");
            Dispositivo.Abrir(uri);
            return Task.CompletedTask;
        }
    }

    public class FeatureNotSupportedException : NotSupportedException
    {
        public FeatureNotSupportedException(string message)
            : base(message)
        {
        }
    }
}
