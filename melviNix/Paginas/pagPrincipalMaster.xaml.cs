/*
 * Sets up the side menu page: after the markup loads, it picks a label style from the device type
 * and screen height, fills the header image, logo and company labels from static settings on App,
 * and loads the menu list from the database's menu items. SetStyle runs after InitializeComponent
 * because it looks up named entries in the page's Resources.
 */
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using melviNix.Modelos;
using melviNix.Controles;

namespace melviNix.Paginas
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class pagPrincipalMaster : ContentPage
    {
        /// <summary>
        /// Public alias of the markup's menu list, assigned in the constructor.
        /// </summary>
        public ListView ListView;

        public pagPrincipalMaster()
        {
            InitializeComponent();

            SetStyle();

            Configuracion();

            ListView = MenuItemsListView;

            // ToList reads the items once, so later database changes appear only if ItemsSource is
            // set again.
            MenuItemsListView.ItemsSource = App.DB.MnuItem.ToList();
        }

        public void Configuracion() 
        {
            imgCabecera.Source = App.FondoCabecera;
            imgCabecera.Opacity = App.OpacidadCabecera;

            imgLogo.Source = App.LogoCabecera;
            imgLogo.HeightRequest = App.LogoCabeceraHeightRequest;
            imgLogo.WidthRequest = App.LogoCabeceraWidthRequest;

            lblEmpresa.Text = App.NombreEmpresa;
            lblEmpresaEmail.Text = App.EmailEmpresa;

            lblEmpresa.TextColor = Color.FromHex(App.ColorTextoCabecera);
            lblEmpresaEmail.TextColor = Color.FromHex(App.ColorTextoCabecera);
        }

        private void SetStyle() 
        {
            double h = App.ScreenHeight;
            // Tablets ignore height; a phone with height 700 passes 600 and stops at 850, getting
            // MediumLabel.
            if (Device.Idiom == TargetIdiom.Tablet)
            {
                Resources["labelStyle"] = Resources["Tablet"];
            }
            else if (h <= 600)
            {
                Resources["labelStyle"] = Resources["SmallLabel"];
            }
            else if (h <= 850)
            {
                Resources["labelStyle"] = Resources["MediumLabel"];
            }
            else if (h <= 1000)
            {
                Resources["labelStyle"] = Resources["LargeLabel"];
            }
            else
            {
                Resources["labelStyle"] = Resources["ExtraLargeLabel"];
            }
        }
    }
}
