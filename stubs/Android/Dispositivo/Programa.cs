// Part of the device that stands in for the phone: the command line. It starts the app as the
// options say, then reads one command a line and prints the screen after each.
//
//   mono Android.exe [--app PATH/velveRex.Droid.dll] [--data DIR] [--fresh|--nuevo]
//                    [--push IDTabla=5] [--link valrozo://notificacion/?ID=5] [--store 1.1]
//                    [--apps com.whatsapp,com.google.android.gms]
using System;
using System.Text;

namespace Dispositivo
{
    public static class Programa
    {
        public static int Main(string[] args)
        {
            Console.OutputEncoding = new UTF8Encoding(false);
            OpcionesLanzamiento opciones;
            try
            {
                opciones = OpcionesLanzamiento.Leer(args);
            }
            catch (ArgumentException ex)
            {
                Console.Error.WriteLine(ex.Message);
                Console.Error.WriteLine("Options: --app PATH --data DIR --fresh --push K=V[,K=V] --link URL --store VERSION --apps PKG[,PKG]");
                return 2;
            }
            using (var telefono = new Telefono(opciones))
            {
                Console.WriteLine(telefono.Encender());
                string linea;
                while ((linea = Console.ReadLine()) != null)
                {
                    if (Console.IsInputRedirected)
                        Console.WriteLine("> " + linea);
                    Console.WriteLine(telefono.Ejecutar(linea));
                    if (linea.Trim() == "quit")
                        break;
                }
            }
            return 0;
        }
    }
}
