using System;
using SQLite;

namespace melviNix.Modelos
{
    public class clsMnuItem
    {
        public enum EAccion
        {
            AbrirPagina,
            CerrarSesion
        }

        [Table("tbmnuItem")]
        public class tbmnuItem
        {
            [PrimaryKey, AutoIncrement]
            public int ID { get; set; }
            public string Title { get; set; }
            public string IconSource { get; set; }
            /// <summary>
            /// The name of the page class under melviNix.Paginas.
            /// </summary>
            public string Pagina { get; set; }
            public EAccion Accion { get; set; }

            [Ignore]
            public Type TargetType => Type.GetType("melviNix.Paginas." + Pagina);
        }
    }
}
