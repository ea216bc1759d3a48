using Xamarin.Forms;

namespace melviNix.Modelos
{
    public enum EAccionItem
    {
        Ventana,
        URL,
        Mapa
    }

    /// <summary>
    /// A row of the home page.
    /// </summary>
    public class clsInicio
    {
        public string Titulo { get; set; }
        public string SubTitulo { get; set; }
        public string ImgSource { get; set; }
        public EAccionItem Accion { get; set; }
        public string ValorAccion { get; set; }
        public bool OtraBD { get; set; }
        public TextAlignment AlignmentText { get; set; }
    }
}
