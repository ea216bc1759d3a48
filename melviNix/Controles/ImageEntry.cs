using System;
using Xamarin.Forms;

namespace melviNix.Controles
{
    /// <summary>
    /// An Entry with an image on the left and, for a password, one on the right that the user taps.
    /// The platform renderer draws the images and calls OnRightImageClicked.
    /// </summary>
    public class ImageEntry : Entry
    {
        public static readonly BindableProperty LImageSourceProperty = BindableProperty.Create(propertyName: "LImageSource", returnType: typeof(ImageSource), declaringType: typeof(ImageEntry), defaultValue: null, defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty RImageSourceProperty = BindableProperty.Create(propertyName: "RImageSource", returnType: typeof(ImageSource), declaringType: typeof(ImageEntry), defaultValue: null, defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty ImageAlignmentProperty = BindableProperty.Create(propertyName: "ImageAlignment", returnType: typeof(ImageEntry.ImageAlignmentStates), declaringType: typeof(ImageEntry), defaultValue: ImageEntry.ImageAlignmentStates.Left, defaultBindingMode: BindingMode.OneWay);

        public event EventHandler RightImageClicked;

        public ImageSource LImageSource
        {
            get { return (ImageSource)GetValue(LImageSourceProperty); }
            set { SetValue(LImageSourceProperty, value); }
        }

        public ImageSource RImageSource
        {
            get { return (ImageSource)GetValue(RImageSourceProperty); }
            set { SetValue(RImageSourceProperty, value); }
        }

        public ImageEntry.ImageAlignmentStates ImageAlignment
        {
            get { return (ImageEntry.ImageAlignmentStates)GetValue(ImageAlignmentProperty); }
            set { SetValue(ImageAlignmentProperty, value); }
        }

        public void OnRightImageClicked()
        {
            RightImageClicked?.Invoke(this, EventArgs.Empty);
        }

        public enum ImageAlignmentStates
        {
            Left,
            Password
        }
    }
}
