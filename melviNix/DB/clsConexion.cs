using melviNix.Interfaces;
using Xamarin.Forms;

namespace melviNix.DB
{
    public class clsConexion
    {
        /// <summary>
        /// The local database, in the platform's private folder.
        /// </summary>
        public LocalDB GetDataBase
        {
            get
            {
                string ruta = DependencyService.Get<IRutaBaseDatos>().GetRuta(DataBase.DataBaseName);
                return new LocalDB(ruta);
            }
        }
    }
}
