// Starts the device (stubs/Android) with the built app, the way the tests drive it: the same calls
// as the device's commands, one data folder per test.
using System;
using System.IO;
using System.Linq;
using Dispositivo;
using melviNix.DB;
using melviNix.Modelos;
using Xunit;

// The device's waits watch the process's thread pool, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace melviNix.Tests
{
    public static class Telefonos
    {
        /// <summary>
        /// A new data folder for one test's phone.
        /// </summary>
        public static string CarpetaNueva()
        {
            return Path.Combine(Path.GetTempPath(), "melviNix-tests", Guid.NewGuid().ToString("N"));
        }

        /// <summary>
        /// A phone with the app installed afresh in the folder, or with the data the folder holds.
        /// </summary>
        public static Telefono Crear(string carpeta, bool nuevo)
        {
            return new Telefono(new OpcionesLanzamiento { CarpetaDatos = carpeta, Nuevo = nuevo });
        }

        /// <summary>
        /// A first run in Spanish, then the app's setting of the service address pointed at the
        /// service, as administrator mode does.
        /// </summary>
        public static void Instalar(string carpeta, string urlServicio)
        {
            using (Telefono telefono = Crear(carpeta, true))
            {
                telefono.Encender();
                telefono.Ejecutar("tap Español");
                telefono.Ejecutar("quit");
            }
            Configurar(carpeta, configuracion => configuracion.URLServicio = urlServicio);
        }

        /// <summary>
        /// Changes the stored configuration while the app is off.
        /// </summary>
        public static void Configurar(string carpeta, Action<clsConfiguracion.tbConfiguracion> cambio)
        {
            Modificar(carpeta, db =>
            {
                clsConfiguracion.tbConfiguracion configuracion = db.Configuracion.First();
                cambio(configuracion);
                db.Entry(configuracion).State = DataBase.EntryState.Modify;
            });
        }

        public static clsConfiguracion.tbConfiguracion Configuracion(string carpeta)
        {
            clsConfiguracion.tbConfiguracion configuracion = null;
            Modificar(carpeta, db => configuracion = db.Configuracion.First());
            return configuracion;
        }

        /// <summary>
        /// The app's database in the folder, while the app is off, through the app's own store.
        /// </summary>
        public static void Modificar(string carpeta, Action<LocalDB> cambio)
        {
            LocalDB db = new LocalDB(Path.Combine(carpeta, "data", "com.grupoficticio.valrozo", "files", "ConsultasZALRANEX.db3"));
            try
            {
                cambio(db);
                db.SaveChanges();
            }
            finally
            {
                db.Conexion.Dispose();
            }
        }

        /// <summary>
        /// The lines of one part of a screen ("Popup", "Side menu", "Behind"...), up to the next.
        /// </summary>
        public static string[] Seccion(string pantalla, string titulo)
        {
            string[] lineas = pantalla.Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
            int inicio = Array.IndexOf(lineas, "---- " + titulo + " ----");
            if (inicio < 0)
                return new string[0];
            return lineas.Skip(inicio + 1).TakeWhile(l => !l.StartsWith("---- ")).ToArray();
        }

        public static string[] Filas(string[] lineas)
        {
            return lineas.Where(l => l.StartsWith(" > ")).Select(l => l.Substring(3)).ToArray();
        }
    }

    /// <summary>
    /// A test's phone storage with the app installed and pointed at a notification service
    /// stand-in running with the given data; both go away with the test.
    /// </summary>
    public abstract class PruebasConServicio : IDisposable
    {
        protected readonly string carpeta = Telefonos.CarpetaNueva();
        protected readonly ServicioNotificaciones servicio;

        protected PruebasConServicio(string datos)
        {
            servicio = new ServicioNotificaciones(datos);
            Telefonos.Instalar(carpeta, servicio.Url);
        }

        public void Dispose()
        {
            servicio.Dispose();
            if (Directory.Exists(carpeta))
                Directory.Delete(carpeta, true);
        }
    }
}
