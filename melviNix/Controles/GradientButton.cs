using Xamarin.Forms;

namespace melviNix.Controles
{
    /// <summary>
    /// A Button that stores two colors and an orientation for its gradient. It draws nothing
    /// itself.
    /// </summary>
    public class GradientButton : Button
    {
        public static readonly BindableProperty StartColorProperty = BindableProperty.Create(propertyName: "StartColor", returnType: typeof(Color), declaringType: typeof(GradientButton), defaultValue: default(Color), defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty EndColorProperty = BindableProperty.Create(propertyName: "EndColor", returnType: typeof(Color), declaringType: typeof(GradientButton), defaultValue: default(Color), defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty GradientOrientationProperty = BindableProperty.Create(propertyName: "GradientOrientation", returnType: typeof(GradientButton.GradientOrientationStates), declaringType: typeof(GradientButton), defaultValue: GradientButton.GradientOrientationStates.Vertical, defaultBindingMode: BindingMode.OneWay);

        public Color StartColor
        {
            get { return (Color)GetValue(StartColorProperty); }
            set { SetValue(StartColorProperty, value); }
        }

        public Color EndColor
        {
            get { return (Color)GetValue(EndColorProperty); }
            set { SetValue(EndColorProperty, value); }
        }

        public GradientButton.GradientOrientationStates GradientOrientation
        {
            get { return (GradientButton.GradientOrientationStates)GetValue(GradientOrientationProperty); }
            set { SetValue(GradientOrientationProperty, value); }
        }

        public enum GradientOrientationStates
        {
            Vertical,
            Horizontal
        }
    }
}
