// Stand-in for the Xamarin.Forms.PancakeView package (not served by the registry): a ContentView
// that keeps its corner radius and background gradient. Nothing is drawn.
namespace Xamarin.Forms.PancakeView
{
    public class PancakeView : ContentView
    {
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(propertyName: "CornerRadius", returnType: typeof(CornerRadius), declaringType: typeof(PancakeView), defaultValue: default(CornerRadius), defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty BackgroundGradientStartColorProperty = BindableProperty.Create(propertyName: "BackgroundGradientStartColor", returnType: typeof(Color), declaringType: typeof(PancakeView), defaultValue: default(Color), defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty BackgroundGradientEndColorProperty = BindableProperty.Create(propertyName: "BackgroundGradientEndColor", returnType: typeof(Color), declaringType: typeof(PancakeView), defaultValue: default(Color), defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty BackgroundGradientAngleProperty = BindableProperty.Create(propertyName: "BackgroundGradientAngle", returnType: typeof(int), declaringType: typeof(PancakeView), defaultValue: 0, defaultBindingMode: BindingMode.OneWay);

        public CornerRadius CornerRadius
        {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }

        public Color BackgroundGradientStartColor
        {
            get { return (Color)GetValue(BackgroundGradientStartColorProperty); }
            set { SetValue(BackgroundGradientStartColorProperty, value); }
        }

        public Color BackgroundGradientEndColor
        {
            get { return (Color)GetValue(BackgroundGradientEndColorProperty); }
            set { SetValue(BackgroundGradientEndColorProperty, value); }
        }

        public int BackgroundGradientAngle
        {
            get { return (int)GetValue(BackgroundGradientAngleProperty); }
            set { SetValue(BackgroundGradientAngleProperty, value); }
        }
    }
}
