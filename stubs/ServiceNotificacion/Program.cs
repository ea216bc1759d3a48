// Stand-in for the company's notification web service (ASMX ServiceNotificacion at
// /ssgwebservice/servicenotificacion.asmx). Usage:
//   dotnet ServiceNotificacion.dll [http://127.0.0.1:5080] [datos.xml]
// The address must be a loopback one; the data file defaults to datos.xml beside the dll.
using System;
using System.IO;
using System.ServiceModel.Channels;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using SoapCore;

namespace ServiceNotificacion
{
    public class Program
    {
        public const string Ruta = "/ssgwebservice/servicenotificacion.asmx";

        public static int Main(string[] args)
        {
            string url = args.Length > 0 ? args[0] : "http://127.0.0.1:5080";
            clsDatos.Ruta = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "datos.xml"));

            Uri uri = new Uri(url);
            if (!uri.IsLoopback)
            {
                Console.Error.WriteLine("Solo escucha en una dirección local (127.0.0.1, localhost): " + url);
                return 1;
            }
            if (!File.Exists(clsDatos.Ruta))
            {
                Console.Error.WriteLine("No existe el archivo de datos: " + clsDatos.Ruta);
                return 1;
            }

            WebApplicationBuilder builder = WebApplication.CreateBuilder();
            builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
            builder.Services.AddSoapCore();
            builder.Services.AddSingleton<IServiceNotificacion, clsServiceNotificacion>();

            WebApplication app = builder.Build();
            // WebApplication is both an application and a route builder: the middleware form is meant.
            ((IApplicationBuilder)app).UseSoapEndpoint<IServiceNotificacion>(opciones =>
            {
                opciones.Path = Ruta;
                opciones.SoapSerializer = SoapSerializer.XmlSerializer;
                opciones.EncoderOptions = new[] { new SoapEncoderOptions { MessageVersion = MessageVersion.Soap11 } };
                opciones.CaseInsensitivePath = true;
            });

            Console.WriteLine("Datos: " + clsDatos.Ruta);
            Console.WriteLine("Servicio: " + uri.GetLeftPart(UriPartial.Authority) + Ruta);
            app.Run(url);
            return 0;
        }
    }
}
