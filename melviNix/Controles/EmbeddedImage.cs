/*
 * XAML markup extension that turns a resource name, with an optional folder and subfolder, into an
 * ImageSource for an embedded resource under melviNix.Imagenes.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace melviNix.Controles
{
    public class EmbeddedImage : IMarkupExtension
    {
        public string ResourceId { get; set; }
        public string Folder { get; set; }
        public string SubFolder { get; set; }
        /// <summary>
        /// Builds melviNix.Imagenes[.Folder[.SubFolder]].ResourceId. For example, Folder "Menu" and
        /// ResourceId "home.png" give melviNix.Imagenes.Menu.home.png.
        /// </summary>
        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // A missing or blank ResourceId yields null, so the target property receives no image
            // source.
            if (string.IsNullOrWhiteSpace(ResourceId))
                return null;

            // The literal text "null" counts as no folder, as do null and empty; SubFolder is then
            // ignored even if it is set.
            if (string.IsNullOrEmpty(Folder) || Folder.Length == 0 || Folder == "null")
            {
                return ImageSource.FromResource(string.Format("melviNix.Imagenes.{0}", ResourceId));
            }
            else if (string.IsNullOrEmpty(SubFolder) || SubFolder.Length == 0 || SubFolder == "null")
            {
                return ImageSource.FromResource($"melviNix.Imagenes.{Folder}.{ResourceId}");
            } 
            else 
            {
               return ImageSource.FromResource(string.Format("melviNix.Imagenes.{0}.{1}.{2}", Folder, SubFolder, ResourceId)); 
            }
        }
    }
}
