// Stand-in for Android's Android.App (Xamarin.Android binding): activities, their attributes and
// the application context. The device (Dispositivo.GestorActividades) runs the lifecycle.
using System;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Dispositivo;

namespace Android.App
{
    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
    }

    public class Application : Context
    {
        /// <summary>
        /// The application's context, valid for the whole process.
        /// </summary>
        public static Context Context
        {
            get { return Sistema.Actual.ContextoAplicacion; }
        }
    }

    public class Activity : Context
    {
        internal EstadoActividad Estado { get; private set; }
        internal bool Terminando { get; set; }

        public Intent Intent { get; set; }

        public virtual void OnCreate(Bundle savedInstanceState, PersistableBundle persistentState)
        {
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnRestart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnNewIntent(Intent intent)
        {
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual void Finish()
        {
            Sistema.Actual.Actividades.Terminar(this);
        }

        // The device drives the lifecycle through these, as Android's activity manager does.
        internal void Crear(Bundle savedInstanceState)
        {
            Estado = EstadoActividad.Creada;
            OnCreate(savedInstanceState);
        }

        internal void Iniciar()
        {
            OnStart();
            Estado = EstadoActividad.Iniciada;
        }

        internal void Reiniciar()
        {
            OnRestart();
        }

        internal void Reanudar()
        {
            OnResume();
            Estado = EstadoActividad.Reanudada;
        }

        internal void Pausar()
        {
            OnPause();
            Estado = EstadoActividad.Pausada;
        }

        internal void Detener()
        {
            OnStop();
            Estado = EstadoActividad.Detenida;
        }

        internal void Destruir()
        {
            OnDestroy();
            Estado = EstadoActividad.Destruida;
        }

        internal void EntregarIntent(Intent intent)
        {
            OnNewIntent(intent);
        }
    }
}
