/*
 * Binding value converter that maps a bound file name to an ImageSource for an embedded resource
 * under melviNix.Imagenes. It loads the resource from the assembly that holds this class, and it
 * uses the Folder and SubFolder set on the converter instance.
 */
using System;
using System.Globalization;
using System.Reflection;
using Xamarin.Forms;


namespace melviNix.Controles
{
    public class ImageConverter : IValueConverter
    {
        public string Source { get; set; }
        public string Folder { get; set; }
        public string SubFolder { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A non-string value throws InvalidCastException at this cast, and each conversion
            // overwrites Source with the new value.
            this.Source = (string)value;
            if ((Source == null))
            {
                return null;
            }

            // Unlike EmbeddedImage, the text "null" is not treated as empty here. For example,
            // Folder "Menu", an empty SubFolder and the value "home.png" give
            // melviNix.Imagenes.Menu.home.png.
            if (string.IsNullOrEmpty(Folder) || Folder.Length == 0)
            {
                return ImageSource.FromResource(string.Format("melviNix.Imagenes.{0}", Source), typeof(ImageConverter).GetTypeInfo().Assembly);
            }
            else if (string.IsNullOrEmpty(SubFolder) || SubFolder.Length == 0)
            {
                return ImageSource.FromResource(string.Format("melviNix.Imagenes.{0}.{1}", Folder, Source), typeof(ImageConverter).GetTypeInfo().Assembly);
            } 
            else 
            {
               return ImageSource.FromResource(string.Format("melviNix.Imagenes.{0}.{1}.{2}", Folder, SubFolder, Source), typeof(ImageConverter).GetTypeInfo().Assembly); 
            }

        }
        /// <summary>
        /// Conversion works one way only, and converting back always throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
