namespace melviNix.Modelos
{
    /// <summary>
    /// A row of the language popup.
    /// </summary>
    public class clsIdioma
    {
        public string ImgSource { get; set; }
        public string CodigoISO { get; set; }
        public string Descripcion { get; set; }
        public string ColorTexto { get; set; }
        public int WidthIcon { get; set; }
        public bool Seleccionado { get; set; }
    }
}
