// Part of the device that stands in for the phone: the phone a user or a test holds. It starts the
// app's process, passes commands to it and returns what the screen shows; with no process it shows
// the home screen, where tapping the app's label starts it again.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Dispositivo
{
    public class Telefono : IDisposable
    {
        private readonly OpcionesLanzamiento opciones;
        private readonly Manifiesto manifiesto;
        private AppDomain dominio;
        private Proceso proceso;

        public Telefono(OpcionesLanzamiento opciones)
        {
            this.opciones = opciones;
            manifiesto = Manifiesto.Leer(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(opciones.RutaApp)), "AndroidManifest.xml"));
        }

        /// <summary>
        /// What the screen showed after the last command.
        /// </summary>
        public string Pantalla { get; private set; }

        public Manifiesto Manifiesto
        {
            get { return manifiesto; }
        }

        /// <summary>
        /// The app's process is running (it may show no activity, after back closed it).
        /// </summary>
        public bool Encendido
        {
            get { return proceso != null; }
        }

        /// <summary>
        /// Starts the app as the launch options say: from its icon, a tapped push notification or
        /// an app link; with its data wiped first when asked.
        /// </summary>
        public string Encender()
        {
            if (opciones.Nuevo)
            {
                string carpeta = opciones.CarpetaPaquete(manifiesto.Paquete);
                if (Directory.Exists(carpeta))
                    Directory.Delete(carpeta, true);
                File.Delete(opciones.ArchivoInsignia(manifiesto.Paquete));
            }
            return Iniciar(true);
        }

        /// <summary>
        /// One command, as DESIGN.md lists them; returns what the screen shows once the work it
        /// started is done.
        /// </summary>
        public string Ejecutar(string comando)
        {
            string linea = (comando ?? "").Trim();
            if (linea == "quit")
            {
                Apagar();
                Pantalla = "==== " + manifiesto.Etiqueta + " ====\n(the phone is off)";
                return Pantalla;
            }
            if (proceso == null)
            {
                if (linea.StartsWith("tap ") && string.Equals(linea.Substring(4).Trim(), manifiesto.Etiqueta, StringComparison.OrdinalIgnoreCase))
                    return Iniciar(false);
                Pantalla = PantallaInicio(linea == "" ? null : "The app is not running; tap " + manifiesto.Etiqueta + " to start it.");
                return Pantalla;
            }
            Pantalla = proceso.Ejecutar(linea);
            if (proceso.Muerto)
                Apagar();
            return Pantalla;
        }

        /// <summary>
        /// The push service's registration of the device, for tests.
        /// </summary>
        public EstadoPush LeerPush()
        {
            if (proceso == null)
                return null;
            string[] datos = proceso.LeerPush();
            var estado = new EstadoPush { AppId = datos[0], Etiquetas = new Dictionary<string, string>() };
            for (int i = 1; i + 1 < datos.Length; i += 2)
                estado.Etiquetas[datos[i]] = datos[i + 1];
            return estado;
        }

        public void Dispose()
        {
            Apagar();
        }

        private string Iniciar(bool conOpciones)
        {
            string carpetaApp = Path.GetDirectoryName(Path.GetFullPath(opciones.RutaApp));
            var setup = new AppDomainSetup { ApplicationBase = carpetaApp };
            string configuracion = Path.GetFullPath(opciones.RutaApp) + ".config";
            if (File.Exists(configuracion))
                setup.ConfigurationFile = configuracion;
            dominio = AppDomain.CreateDomain(manifiesto.Paquete, null, setup);
            proceso = (Proceso)dominio.CreateInstanceAndUnwrap(typeof(Proceso).Assembly.FullName, typeof(Proceso).FullName);
            Pantalla = proceso.Iniciar(opciones, manifiesto, conOpciones);
            if (proceso.Muerto)
                Apagar();
            return Pantalla;
        }

        private void Apagar()
        {
            if (proceso == null)
                return;
            Proceso p = proceso;
            AppDomain d = dominio;
            proceso = null;
            dominio = null;
            try
            {
                p.Finalizar();
            }
            catch (Exception)
            {
            }
            // A thread stuck in the app (an HTTP call, say) may keep the domain from unloading.
            var descarga = new Thread(() =>
            {
                try
                {
                    AppDomain.Unload(d);
                }
                catch (Exception)
                {
                }
            }) { IsBackground = true };
            descarga.Start();
            descarga.Join(TimeSpan.FromSeconds(10));
        }

        private string PantallaInicio(string mensaje)
        {
            string texto = "==== " + manifiesto.Etiqueta + " ====\n";
            if (mensaje != null)
                texto += "! " + mensaje + "\n";
            return texto + "---- Home screen ----\n[ " + manifiesto.Etiqueta + " ]";
        }
    }

    /// <summary>
    /// What the push service knows of the device: the app id it registered with and its tags.
    /// </summary>
    public class EstadoPush
    {
        public string AppId { get; set; }
        public Dictionary<string, string> Etiquetas { get; set; }
    }
}
