/*
 * Local database context that exposes typed tables for tbNotificacion, tbConfiguracion and
 * tbmnuItem. The constructor creates each table through DBSet from the base class, and Instance
 * obtains a ready database from clsConexion.
 */
using melviNix.Interfaces;
using melviNix.Modelos;
using static melviNix.Modelos.clsConfiguracion;
using static melviNix.Modelos.clsNotificacion;
using static melviNix.Modelos.clsMnuItem;

namespace melviNix.DB
{
    public class LocalDB : DataBase
    {
        public Table<tbNotificacion> Notificacion { get; set; }
        public Table<tbConfiguracion> Configuracion { get; set; }
        public Table<tbmnuItem> MnuItem { get; set; }
        
        /// <summary>
        /// The path and storeDateTimeAsTicks, which defaults to true, go straight to the base
        /// constructor.
        /// </summary>
        public LocalDB(string databasePath, bool storeDateTimeAsTicks = true)
            : base(databasePath, storeDateTimeAsTicks)
        {
            this.Notificacion = this.DBSet<tbNotificacion>();
            this.Configuracion = this.DBSet<tbConfiguracion>();
            this.MnuItem = this.DBSet<tbmnuItem>();
        }
        #region AplicationDB

        /// <summary>
        /// Each read builds a new clsConexion and returns its GetDataBase result, or throws an
        /// Exception with the message "Servicio inaccesible" when that result is null. Nothing is
        /// cached here, so every access repeats the lookup.
        /// </summary>
        public static LocalDB Instance
        {
            get
            {
                clsConexion conexion = new clsConexion();
                LocalDB conexionLocal = conexion.GetDataBase;
                if (conexionLocal != null)
                {
                    return conexionLocal;
                }
                else
                {
                    throw new System.Exception("Servicio inaccesible");
                }
            }
        }

        #endregion
    }
}
