/*
 * Frame that holds bindable start color, end color and orientation values for a gradient. This
 * class only stores those values, and nothing here draws them.
 */
using Xamarin.Forms;

namespace melviNix.Controles
{
    public class GradientFrame : Frame
    {
        /// <summary>
        /// Every property here binds one-way by default, and both colors start as default(Color)
        /// until they are set.
        /// </summary>
        public static readonly BindableProperty StartColorProperty = BindableProperty.Create(propertyName: "StartColor", returnType: typeof(Color), declaringType: typeof(GradientFrame), defaultValue: default(Color), defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty EndColorProperty = BindableProperty.Create(propertyName: "EndColor", returnType: typeof(Color), declaringType: typeof(GradientFrame), defaultValue: default(Color), defaultBindingMode: BindingMode.OneWay);
        /// <summary>
        /// Orientation falls back to Vertical when it is never assigned.
        /// </summary>
        public static readonly BindableProperty GradientOrientationProperty = BindableProperty.Create(propertyName: "GradientOrientation", returnType: typeof(GradientFrame.GradientOrientationStates), declaringType: typeof(GradientFrame), defaultValue: GradientFrame.GradientOrientationStates.Vertical, defaultBindingMode: BindingMode.OneWay);



        /// <summary>
        /// These wrappers go through GetValue and SetValue, so code, styles and bindings all read
        /// and write the same stored value.
        /// </summary>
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

        public GradientFrame.GradientOrientationStates GradientOrientation
        {
            get { return (GradientFrame.GradientOrientationStates)GetValue(GradientOrientationProperty); }
            set { SetValue(GradientOrientationProperty, value); }
        }
        


        /// <summary>
        /// Direction choices for GradientOrientation.
        /// </summary>
        public enum GradientOrientationStates
        {
            Vertical,
            Horizontal
        }
    }
}
