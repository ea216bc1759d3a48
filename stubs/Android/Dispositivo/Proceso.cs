// Part of the device that stands in for the phone: the app's process. It lives in its own
// application domain, so that quitting and starting again begins with fresh statics, as a new
// process does on a phone.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.Content;
using Com.OneSignal;
using Plugin.LatestVersion;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Dispositivo
{
    public class Proceso : MarshalByRefObject
    {
        private Sistema sistema;
        private Pantalla pantalla;

        public override object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>
        /// The app crashed: the process is gone.
        /// </summary>
        public bool Muerto
        {
            get { return sistema.Bucle.Fallo != null; }
        }

        /// <summary>
        /// Starts the process and the app as the launch options say; returns the screen.
        /// </summary>
        public string Iniciar(OpcionesLanzamiento opciones, Manifiesto manifiesto, bool conOpciones)
        {
            Directory.CreateDirectory(opciones.CarpetaArchivos(manifiesto.Paquete));
            Assembly app = Assembly.Load(AssemblyName.GetAssemblyName(opciones.RutaApp));
            sistema = new Sistema(opciones, manifiesto, app);
            Sistema.Actual = sistema;
            pantalla = new Pantalla(sistema);
            Xamarin.Essentials.Launcher.Dispositivo = sistema.Lanzador;
            if (opciones.VersionTienda != null)
                CrossLatestVersion.Current.ListarVersion(manifiesto.Paquete, opciones.VersionTienda);
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (pagina, alerta) => sistema.Dialogos.Add(alerta));
            sistema.Bucle.AlVaciarse = pantalla.Actualizar;

            return sistema.Bucle.Ejecutar(() =>
            {
                sistema.Bucle.Comando(() =>
                {
                    if (conOpciones && opciones.Push != null)
                        pantalla.AbrirPush(opciones.Push);
                    else if (conOpciones && opciones.Enlace != null)
                        sistema.Actividades.Iniciar(new Intent(Intent.ActionView, Android.Net.Uri.Parse(opciones.Enlace)).SetFlags(ActivityFlags.NewTask));
                    else
                        sistema.Actividades.Iniciar(GestorActividades.IntentLanzador());
                });
                return pantalla.Mostrar(null);
            });
        }

        public string Ejecutar(string comando)
        {
            return sistema.Bucle.Ejecutar(() => pantalla.Ejecutar(comando));
        }

        /// <summary>
        /// The push service's app id, then its tags as key, value, key, value... (plain strings:
        /// Mono ran a call returning a serializable class in the calling domain).
        /// </summary>
        public string[] LeerPush()
        {
            var datos = new List<string> { OneSignal.Current.AppId };
            foreach (KeyValuePair<string, string> etiqueta in OneSignal.Current.Tags)
            {
                datos.Add(etiqueta.Key);
                datos.Add(etiqueta.Value);
            }
            return datos.ToArray();
        }

        public void Finalizar()
        {
            sistema?.Bucle.Detener();
        }
    }
}
