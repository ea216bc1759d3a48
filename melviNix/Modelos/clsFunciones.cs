using melviNix.Controles;
using Xamarin.Forms;

namespace melviNix.Modelos
{
    public static class clsFunciones
    {
        /// <summary>
        /// The embedded image, with the resource id scheme of EmbeddedImage.
        /// </summary>
        public static ImageSource ImgResource(string resource, string folder)
        {
            return ImgResource(resource, folder, "");
        }

        public static ImageSource ImgResource(string resource, string folder, string subFolder)
        {
            return (ImageSource)new EmbeddedImage { ResourceId = resource, Folder = folder, SubFolder = subFolder }.ProvideValue(null);
        }
    }
}
