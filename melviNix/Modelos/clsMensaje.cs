namespace melviNix.Modelos
{
    public class clsMensaje
    {
        /// <summary>
        /// The call failed; Mensaje says why.
        /// </summary>
        public bool Error { get; set; }
        public string Mensaje { get; set; }
    }
}
