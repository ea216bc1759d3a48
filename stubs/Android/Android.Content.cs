// Stand-in for Android's Android.Content, Android.Content.PM and Android.Content.Res (Xamarin.Android
// binding): the context, intents, the package manager and the resources the head reads.
using System;
using System.Collections.Generic;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Dispositivo;

namespace Android.Content
{
    public abstract class Context
    {
        public virtual string PackageName
        {
            get { return Sistema.Actual.Manifiesto.Paquete; }
        }

        public virtual PackageManager PackageManager
        {
            get { return Sistema.Actual.GestorPaquetes; }
        }

        public virtual Resources Resources
        {
            get { return Sistema.Actual.Recursos; }
        }

        /// <summary>
        /// The app's private files folder.
        /// </summary>
        public virtual Java.IO.File FilesDir
        {
            get { return new Java.IO.File(Sistema.Actual.CarpetaArchivos); }
        }

        public virtual void StartActivity(Intent intent)
        {
            Sistema.Actual.Actividades.Iniciar(intent);
        }
    }

    [Flags]
    public enum ActivityFlags
    {
        ClearTop = 0x4000000,
        NewTask = 0x10000000,
        SingleTop = 0x20000000
    }

    public class Intent
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";

        private Bundle extras;
        private readonly List<string> categorias = new List<string>();

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public Intent(Context packageContext, Type type)
        {
            Componente = type;
        }

        /// <summary>
        /// The activity class an explicit intent names.
        /// </summary>
        internal Type Componente { get; set; }

        public string Action { get; set; }

        public Android.Net.Uri Data { get; set; }

        public string DataString
        {
            get { return Data?.ToString(); }
        }

        public ActivityFlags Flags { get; set; }

        public ICollection<string> Categories
        {
            get { return categorias; }
        }

        /// <summary>
        /// A copy of the extras, or null when the intent has none.
        /// </summary>
        public Bundle Extras
        {
            get { return extras == null ? null : new Bundle(extras); }
        }

        public Intent AddCategory(string category)
        {
            categorias.Add(category);
            return this;
        }

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent PutExtras(Bundle extras)
        {
            if (this.extras == null)
                this.extras = new Bundle();
            this.extras.PutAll(extras);
            return this;
        }
    }

    public class ActivityNotFoundException : Java.Lang.Exception
    {
        public ActivityNotFoundException(string message)
            : base(message)
        {
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1
    }

    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenSize = 0x400
    }

    [Flags]
    public enum PackageInfoFlags
    {
        Activities = 0x1
    }

    public class PackageInfo
    {
        public string VersionName { get; set; }
    }

    /// <summary>
    /// The phone's installed packages: the app itself and those the launch options name.
    /// </summary>
    public class PackageManager
    {
        private readonly ISet<string> instalados;

        internal PackageManager(ISet<string> instalados)
        {
            this.instalados = instalados;
        }

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            Manifiesto manifiesto = Sistema.Actual.Manifiesto;
            if (packageName == manifiesto.Paquete)
                return new PackageInfo { VersionName = manifiesto.Version };
            if (packageName != null && instalados.Contains(packageName))
                return new PackageInfo { VersionName = "1.0" };
            throw new NameNotFoundException(packageName);
        }

        public class NameNotFoundException : Java.Lang.Exception
        {
            public NameNotFoundException(string message)
                : base(message)
            {
            }
        }
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        internal Resources(Android.Util.DisplayMetrics displayMetrics)
        {
            DisplayMetrics = displayMetrics;
        }

        public Android.Util.DisplayMetrics DisplayMetrics { get; }
    }
}
