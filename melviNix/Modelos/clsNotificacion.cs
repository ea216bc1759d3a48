using System;
using System.ComponentModel;
using SQLite;
using Xamarin.Forms;

namespace melviNix.Modelos
{
    public class clsNotificacion
    {
        /// <summary>
        /// Deletes the stored notifications dated before the given date.
        /// </summary>
        public void EliminaNotificaciones(DateTime fecha)
        {
            App.DB.Conexion.Table<tbNotificacion>().Delete(x => x.Fecha < fecha);
        }

        [Table("tbNotificacion")]
        public class tbNotificacion : INotifyPropertyChanged
        {
            private bool isSelected;

            public event PropertyChangedEventHandler PropertyChanged;

            [PrimaryKey, AutoIncrement]
            public int ID { get; set; }
            /// <summary>
            /// The notification's id in the web service.
            /// </summary>
            public double IDTablaWS { get; set; }
            public DateTime Fecha { get; set; }
            public string Titulo { get; set; }
            /// <summary>
            /// HTML body.
            /// </summary>
            public string Detalle { get; set; }
            public bool Leido { get; set; }
            public bool Eliminado { get; set; }
            /// <summary>
            /// Bold while unread.
            /// </summary>
            public FontAttributes TipoFuente { get; set; }
            public bool PermiteRespuesta { get; set; }
            public string NumeroRespuesta { get; set; }

            public bool IsSelected
            {
                get { return isSelected; }
                set
                {
                    isSelected = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelected)));
                }
            }
        }
    }
}
