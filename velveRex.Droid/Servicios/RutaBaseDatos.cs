using System.IO;
using melviNix.Interfaces;
using velveRex.Droid.Servicios;

[assembly: Xamarin.Forms.Dependency(typeof(RutaBaseDatos))]
namespace velveRex.Droid.Servicios
{
    public class RutaBaseDatos : IRutaBaseDatos
    {
        /// <summary>
        /// The file in the app's private files folder.
        /// </summary>
        public string GetRuta(string nombreArchivo)
        {
            return Path.Combine(Android.App.Application.Context.FilesDir.AbsolutePath, nombreArchivo);
        }
    }
}
