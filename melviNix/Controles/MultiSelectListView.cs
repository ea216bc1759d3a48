using Xamarin.Forms;

namespace melviNix.Controles
{
    /// <summary>
    /// Attached to a ListView: whether its rows are being selected.
    /// </summary>
    public static class MultiSelectListView
    {
        public static readonly BindableProperty IsMultiSelectProperty = BindableProperty.CreateAttached(propertyName: "IsMultiSelect", returnType: typeof(bool), declaringType: typeof(ListView), defaultValue: false, defaultBindingMode: BindingMode.OneWay);

        public static bool GetIsMultiSelect(BindableObject view)
        {
            return (bool)view.GetValue(IsMultiSelectProperty);
        }

        public static void SetIsMultiSelect(BindableObject view, bool value)
        {
            view.SetValue(IsMultiSelectProperty, value);
        }
    }
}
