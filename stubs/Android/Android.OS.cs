// Stand-in for Android's Android.OS, Android.Runtime, Android.Util and Android.Net (Xamarin.Android
// binding): bundles, the resource id fix-up, the display metrics and Uri.
using System.Collections.Generic;

namespace Android.OS
{
    /// <summary>
    /// This stub's Bundle can store only strings, through PutString, unlike Android's Bundle, which
    /// also holds ints, booleans, arrays, parcelables and other values with their own put and get
    /// methods.
    /// </summary>
    public class Bundle
    {
        private readonly Dictionary<string, object> valores = new Dictionary<string, object>();

        public Bundle()
        {
        }

        public Bundle(Bundle b)
        {
            PutAll(b);
        }

        public void PutString(string key, string value)
        {
            valores[key] = value;
        }

        public string GetString(string key)
        {
            object valor;
            return valores.TryGetValue(key, out valor) ? valor as string : null;
        }

        public void PutAll(Bundle bundle)
        {
            if (bundle == null)
                return;
            foreach (KeyValuePair<string, object> par in bundle.valores)
                valores[par.Key] = par.Value;
        }
    }

    public class PersistableBundle
    {
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>
        /// On a phone this maps library resource ids to the app's; the device draws no resources.
        /// </summary>
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Android.Util
{
    public class DisplayMetrics
    {
        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
        public float Density { get; set; }
    }
}

namespace Android.Net
{
    public class Uri
    {
        private readonly string texto;

        private Uri(string texto)
        {
            this.texto = texto;
        }

        public string Scheme
        {
            get
            {
                int i = texto.IndexOf(':');
                return i < 0 ? null : texto.Substring(0, i);
            }
        }

        public static Uri Parse(string uriString)
        {
            return new Uri(uriString);
        }

        public override string ToString()
        {
            return texto;
        }
    }
}
