using System.Globalization;
using System.Linq;
using System.Threading;
using melviNix.Resources;
using SQLite;

namespace melviNix.Modelos
{
    public class clsConfiguracion
    {
        /// <summary>
        /// Stores the language, marks it as chosen and switches the texts to it.
        /// </summary>
        public void ActualizaLenguaje(string iso)
        {
            tbConfiguracion conf = App.DB.Configuracion.FirstOrDefault();
            conf.LenguajeISO = iso;
            conf.LenguajeSeleccionado = true;
            App.DB.Entry(conf).State = DB.DataBase.EntryState.Modify;
            App.DB.SaveChanges();

            AppResources.Culture = new CultureInfo(iso);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(iso);
        }

        [Table("tbConfiguracion")]
        public class tbConfiguracion
        {
            [PrimaryKey, AutoIncrement]
            public int ID { get; set; }
            public string Usuario { get; set; }
            public string Clave { get; set; }
            public bool RecordarUsuario { get; set; }
            public string LenguajeISO { get; set; }
            public bool LenguajeSeleccionado { get; set; }
            public bool ModoAdministrador { get; set; }
            public string URLServicio { get; set; }
            public string URLConsulta { get; set; }
            public string URLConsultaOtraBD { get; set; }
            public string Topico { get; set; }
        }
    }
}
