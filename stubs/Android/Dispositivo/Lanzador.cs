// Stand-in for the phone's other apps (part of the device): which addresses they open, for
// Xamarin.Essentials' Launcher and for intents the app's own activities don't take.
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Essentials;

namespace Dispositivo
{
    internal class Lanzador : ILauncherDevice
    {
        /// <summary>
        /// An app's own scheme opens only when one of these packages is installed.
        /// </summary>
        private static readonly Dictionary<string, string[]> paquetesPorEsquema = new Dictionary<string, string[]>
        {
            { "fb", new[] { "com.facebook.katana" } },
            { "twitter", new[] { "com.twitter.android" } },
            { "instagram", new[] { "com.instagram.android" } },
            { "linkedin", new[] { "com.linkedin.android" } },
            { "whatsapp", new[] { "com.whatsapp" } },
            { "skype", new[] { "com.skype.raider" } },
            { "market", new[] { "com.android.vending", "com.google.android.gms" } }
        };

        /// <summary>
        /// Schemes the phone's built-in apps (browser, dialer, mail, maps) always open.
        /// </summary>
        private static readonly string[] siempre = { "http", "https", "tel", "mailto", "geo" };

        public bool PuedeAbrir(Uri uri)
        {
            string esquema = uri.Scheme.ToLowerInvariant();
            if (siempre.Contains(esquema))
                return true;
            string[] paquetes;
            return paquetesPorEsquema.TryGetValue(esquema, out paquetes) && paquetes.Any(p => Sistema.Actual.Opciones.Paquetes.Contains(p));
        }

        public void Abrir(Uri uri)
        {
            Sistema.Actual.Avisar("Opened: " + uri.OriginalString);
        }
    }
}
