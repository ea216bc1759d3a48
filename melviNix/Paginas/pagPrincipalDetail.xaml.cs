/*
 * Code-behind for a content page whose only work is loading its XAML-defined layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace melviNix.Paginas
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class pagPrincipalDetail : ContentPage
    {
        public pagPrincipalDetail()
        {
            InitializeComponent();
        }
    }
}
