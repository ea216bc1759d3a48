// Stand-in for the phone's side of one app process (part of the device that plays Android): its
// main loop, its activities, the installed packages, the screen, and what the user was shown.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Util;
using Xamarin.Forms.Internals;

namespace Dispositivo
{
    internal enum EstadoActividad
    {
        Creada,
        Iniciada,
        Reanudada,
        Pausada,
        Detenida,
        Destruida
    }

    internal class Sistema
    {
        private readonly List<string> avisos = new List<string>();
        private readonly string archivoInsignia;
        private int insignia;

        public Sistema(OpcionesLanzamiento opciones, Manifiesto manifiesto, Assembly app)
        {
            Opciones = opciones;
            Manifiesto = manifiesto;
            CarpetaArchivos = opciones.CarpetaArchivos(manifiesto.Paquete);
            Bucle = new BucleMain();
            Actividades = new GestorActividades(app);
            Lanzador = new Lanzador();
            GestorPaquetes = new PackageManager(new HashSet<string>(opciones.Paquetes));
            // A phone of 1080 x 1920 pixels at 420 dpi: 411 x 731 device-independent units.
            Recursos = new Resources(new DisplayMetrics { WidthPixels = 1080, HeightPixels = 1920, Density = 2.625f });
            ContextoAplicacion = new Android.App.Application();
            archivoInsignia = opciones.ArchivoInsignia(manifiesto.Paquete);
            if (File.Exists(archivoInsignia))
                int.TryParse(File.ReadAllText(archivoInsignia), out insignia);
        }

        public static Sistema Actual { get; set; }

        public OpcionesLanzamiento Opciones { get; }
        public Manifiesto Manifiesto { get; }
        public string CarpetaArchivos { get; }
        public BucleMain Bucle { get; }
        public GestorActividades Actividades { get; }
        public Lanzador Lanzador { get; }
        public PackageManager GestorPaquetes { get; }
        public Resources Recursos { get; }
        public Context ContextoAplicacion { get; }

        /// <summary>
        /// The count the launcher draws on the app's icon; the launcher keeps it between runs.
        /// </summary>
        public int Insignia
        {
            get { return insignia; }
            set
            {
                insignia = value;
                Directory.CreateDirectory(Path.GetDirectoryName(archivoInsignia));
                File.WriteAllText(archivoInsignia, value.ToString());
            }
        }

        /// <summary>
        /// Open alert dialogs, the last one on top.
        /// </summary>
        public List<AlertArguments> Dialogos { get; } = new List<AlertArguments>();

        public void MostrarToast(string texto)
        {
            Avisar("Toast: " + texto);
        }

        public void Avisar(string linea)
        {
            lock (avisos)
                avisos.Add(linea);
        }

        /// <summary>
        /// The Toasts and opened addresses since the last screen.
        /// </summary>
        public List<string> TomarAvisos()
        {
            lock (avisos)
            {
                List<string> lista = avisos.ToList();
                avisos.Clear();
                return lista;
            }
        }
    }
}
