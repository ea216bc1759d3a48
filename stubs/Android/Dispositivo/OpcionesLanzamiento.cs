// Part of the device that stands in for the phone: how the app is started (fresh data or the last
// run's, a tapped push notification, an app link, the store's version, the installed packages),
// and the app's AndroidManifest.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Dispositivo
{
    [Serializable]
    public class OpcionesLanzamiento
    {
        /// <summary>
        /// The built app, velveRex.Droid.dll; by default the one beside the device (where it was
        /// built, even when a test runner runs a shadow copy).
        /// </summary>
        public string RutaApp { get; set; } = Path.Combine(Path.GetDirectoryName(new Uri(typeof(OpcionesLanzamiento).Assembly.CodeBase).LocalPath), "velveRex.Droid.dll");

        /// <summary>
        /// The phone's storage; by default a "telefono" folder beside the app.
        /// </summary>
        public string CarpetaDatos { get; set; }

        /// <summary>
        /// Start with the app's data wiped, as after a fresh install.
        /// </summary>
        public bool Nuevo { get; set; }

        /// <summary>
        /// The data of a push notification the user tapped to start the app.
        /// </summary>
        public Dictionary<string, string> Push { get; set; }

        /// <summary>
        /// An app link the user opened to start the app.
        /// </summary>
        public string Enlace { get; set; }

        /// <summary>
        /// The version the store lists for the app; none when null.
        /// </summary>
        public string VersionTienda { get; set; }

        /// <summary>
        /// Packages installed on the phone besides the app.
        /// </summary>
        public List<string> Paquetes { get; set; } = new List<string>();

        public string Carpeta
        {
            get { return Path.GetFullPath(CarpetaDatos ?? Path.Combine(Path.GetDirectoryName(Path.GetFullPath(RutaApp)), "telefono")); }
        }

        /// <summary>
        /// The app's private data, as /data/data/PACKAGE on a phone.
        /// </summary>
        public string CarpetaPaquete(string paquete)
        {
            return Path.Combine(Carpeta, "data", paquete);
        }

        /// <summary>
        /// The launcher's badge for the app; a fresh install has none.
        /// </summary>
        public string ArchivoInsignia(string paquete)
        {
            return Path.Combine(Carpeta, "launcher", paquete + ".badge");
        }

        public string CarpetaArchivos(string paquete)
        {
            return Path.Combine(CarpetaPaquete(paquete), "files");
        }

        public static OpcionesLanzamiento Leer(string[] args)
        {
            var opciones = new OpcionesLanzamiento();
            for (int i = 0; i < args.Length; i++)
            {
                string valor = i + 1 < args.Length ? args[i + 1] : null;
                switch (args[i])
                {
                    case "--app":
                        opciones.RutaApp = valor;
                        i++;
                        break;
                    case "--datos":
                    case "--data":
                        opciones.CarpetaDatos = valor;
                        i++;
                        break;
                    case "--nuevo":
                    case "--fresh":
                        opciones.Nuevo = true;
                        break;
                    case "--push":
                        opciones.Push = LeerDatos(valor);
                        i++;
                        break;
                    case "--link":
                        opciones.Enlace = valor;
                        i++;
                        break;
                    case "--store":
                        opciones.VersionTienda = valor;
                        i++;
                        break;
                    case "--apps":
                        opciones.Paquetes = valor.Split(',').Select(p => p.Trim()).Where(p => p != "").ToList();
                        i++;
                        break;
                    default:
                        throw new ArgumentException("Unknown option " + args[i]);
                }
            }
            return opciones;
        }

        /// <summary>
        /// "IDTabla=5,Otro=x" as a notification's data.
        /// </summary>
        public static Dictionary<string, string> LeerDatos(string texto)
        {
            var datos = new Dictionary<string, string>();
            foreach (string par in (texto ?? "").Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int igual = par.IndexOf('=');
                if (igual > 0)
                    datos[par.Substring(0, igual)] = par.Substring(igual + 1);
            }
            return datos;
        }
    }

    /// <summary>
    /// What the device reads from the app's AndroidManifest.xml.
    /// </summary>
    [Serializable]
    public class Manifiesto
    {
        private static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

        public string Paquete { get; set; }
        public string Version { get; set; }
        public string Etiqueta { get; set; }

        public static Manifiesto Leer(string ruta)
        {
            XElement raiz = XDocument.Load(ruta).Root;
            XElement aplicacion = raiz.Element("application");
            return new Manifiesto
            {
                Paquete = (string)raiz.Attribute("package"),
                Version = (string)raiz.Attribute(android + "versionName"),
                Etiqueta = (string)aplicacion?.Attribute(android + "label") ?? (string)raiz.Attribute("package")
            };
        }
    }
}
