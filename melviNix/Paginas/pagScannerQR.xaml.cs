using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace melviNix.Paginas
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class pagScannerQR : ContentPage
    {
        public pagScannerQR()
        {
            InitializeComponent();
        }
    }
}
