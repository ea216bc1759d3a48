// For the tests: runs the notification service stand-in (stubs/ServiceNotificacion, built) as a
// child process on a free loopback port, with a data file the test writes.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace melviNix.Tests
{
    /// <summary>
    /// The service, started by the constructor and stopped by Dispose. Url is the full .asmx
    /// address, as the app's configuration (URLServicio) holds it. The service reads its data file
    /// on every call, so Escribir changes the data while it runs.
    /// </summary>
    public class ServicioNotificaciones : IDisposable
    {
        public const string Ruta = "/ssgwebservice/servicenotificacion.asmx";

        private readonly Process proceso;
        private readonly StringBuilder salida = new StringBuilder();

        public string Url { get; }
        public string ArchivoDatos { get; }

        /// <param name="datos">The data file's text, as Datos builds it (format: the top of
        /// stubs/ServiceNotificacion/datos.xml).</param>
        public ServicioNotificaciones(string datos)
        {
            ArchivoDatos = Path.Combine(Path.GetTempPath(), "ServiceNotificacion-" + Guid.NewGuid().ToString("N") + ".xml");
            Escribir(datos);

            TcpListener libre = new TcpListener(IPAddress.Loopback, 0);
            libre.Start();
            int puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
            libre.Stop();
            string direccion = "http://127.0.0.1:" + puerto;
            Url = direccion + Ruta;

            ProcessStartInfo inicio = new ProcessStartInfo
            {
                FileName = Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet",
                Arguments = "\"" + RutaServicio() + "\" " + direccion + " \"" + ArchivoDatos + "\"",
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            proceso = new Process { StartInfo = inicio };
            proceso.OutputDataReceived += (s, e) => { lock (salida) salida.AppendLine(e.Data); };
            proceso.ErrorDataReceived += (s, e) => { lock (salida) salida.AppendLine(e.Data); };
            proceso.Start();
            proceso.BeginOutputReadLine();
            proceso.BeginErrorReadLine();
            EsperarRespuesta();
        }

        /// <summary>
        /// Writes the data file; the service reads it on its next call.
        /// </summary>
        public void Escribir(string datos)
        {
            File.WriteAllText(ArchivoDatos, datos, Encoding.UTF8);
        }

        /// <summary>
        /// A data file's text from elements made by Usuario and Notificacion.
        /// </summary>
        public static string Datos(params XElement[] elementos)
        {
            return new XDocument(new XElement("datos", elementos)).ToString();
        }

        public static XElement Usuario(string nombre, string clave)
        {
            return new XElement("usuario", new XAttribute("nombre", nombre), new XAttribute("clave", clave));
        }

        /// <param name="dias">Days before the service started (decimals allowed).</param>
        public static XElement Notificacion(double IDTabla, double dias, string topico, string asunto, string cuerpo, bool permiteRespuesta = false, string numeroRespuesta = "")
        {
            return new XElement("notificacion",
                new XAttribute("IDTabla", IDTabla),
                new XAttribute("dias", dias),
                new XAttribute("topico", topico),
                new XAttribute("permiteRespuesta", permiteRespuesta),
                new XAttribute("numeroRespuesta", numeroRespuesta),
                new XElement("asunto", asunto),
                new XElement("cuerpo", new XCData(cuerpo)));
        }

        public void Dispose()
        {
            try
            {
                if (!proceso.HasExited)
                {
                    proceso.Kill();
                    proceso.WaitForExit(5000);
                }
            }
            catch (InvalidOperationException)
            {
                // It had already exited.
            }
            proceso.Dispose();
            File.Delete(ArchivoDatos);
        }

        /// <summary>
        /// The built service: up from the test assembly to the folder holding melviNix.sln, then
        /// stubs/ServiceNotificacion/bin/(Debug|Release)/net10.0; the newest build if both exist.
        /// </summary>
        private static string RutaServicio()
        {
            string[] inicios = { Path.GetDirectoryName(typeof(ServicioNotificaciones).Assembly.Location), AppDomain.CurrentDomain.BaseDirectory, Environment.CurrentDirectory };
            foreach (string inicio in inicios)
            {
                for (DirectoryInfo carpeta = new DirectoryInfo(inicio); carpeta != null; carpeta = carpeta.Parent)
                {
                    if (File.Exists(Path.Combine(carpeta.FullName, "melviNix.sln")))
                    {
                        string dll = new[] { "Debug", "Release" }
                            .Select(c => Path.Combine(carpeta.FullName, "stubs", "ServiceNotificacion", "bin", c, "net10.0", "ServiceNotificacion.dll"))
                            .Where(File.Exists)
                            .OrderByDescending(File.GetLastWriteTimeUtc)
                            .FirstOrDefault();
                        if (dll == null)
                        {
                            throw new FileNotFoundException("The service is not built: dotnet build stubs/ServiceNotificacion under " + carpeta.FullName);
                        }
                        return dll;
                    }
                }
            }
            throw new DirectoryNotFoundException("No folder holding melviNix.sln above " + inicios[0]);
        }

        /// <summary>
        /// Waits until the service answers (its WSDL), for at most 30 seconds.
        /// </summary>
        private void EsperarRespuesta()
        {
            Stopwatch reloj = Stopwatch.StartNew();
            while (reloj.Elapsed < TimeSpan.FromSeconds(30))
            {
                if (proceso.HasExited)
                {
                    break;
                }
                try
                {
                    HttpWebRequest pedido = (HttpWebRequest)WebRequest.Create(Url + "?wsdl");
                    pedido.Timeout = 2000;
                    pedido.Proxy = null;
                    using (HttpWebResponse respuesta = (HttpWebResponse)pedido.GetResponse())
                    {
                        if (respuesta.StatusCode == HttpStatusCode.OK)
                        {
                            return;
                        }
                    }
                }
                catch (WebException)
                {
                    Thread.Sleep(100);
                }
            }
            string texto;
            lock (salida)
            {
                texto = salida.ToString();
            }
            Dispose();
            throw new InvalidOperationException("The notification service did not answer at " + Url + ":\n" + texto);
        }
    }
}
