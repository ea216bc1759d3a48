using melviNix.Controles;
using Xamarin.Forms;

namespace melviNix.Modelos
{
    public enum eAccion
    {
        Vacio,
        Llamada,
        Mapa,
        Email,
        URL,
        Facebook,
        Twitter,
        Skype,
        WhatsApp,
        Instagram,
        LinkedIn,
        YouTube
    }

    public enum eAccionFacebook
    {
        PageID,
        Group,
        Profile
    }

    public enum eAccionLinkedIn
    {
        User,
        Company
    }

    public enum eAccionYouTube
    {
        User,
        Watch,
        Channel
    }

    /// <summary>
    /// A row of the contact page: a section header (Accion Vacio) or a contact with its action.
    /// </summary>
    public class clsContacto
    {
        public string Title { get; set; }
        public string IconSource { get; set; }
        public string ColorTexto { get; set; }
        public Color StartGradientColor { get; set; }
        public Color EndGradientColor { get; set; }
        public GradientFrame.GradientOrientationStates OrientationGradient { get; set; }
        public int WithIcon { get; set; }
        public int FontSizeLabel { get; set; }
        public eAccion Accion { get; set; }
        public eAccionFacebook AccionFacebook { get; set; }
        public eAccionLinkedIn AccionLinkedIn { get; set; }
        public eAccionYouTube AccionYouTube { get; set; }
        public string ValorAccion { get; set; }
        public string TextoMapa { get; set; }
    }
}
