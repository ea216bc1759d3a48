/*
 * Shows a popup that lists Spanish, English and Portuguese, each with an icon and localized name,
 * and switches the app language when one is picked. The constructor builds the XAML, picks label
 * and frame styles from screen height, device type and platform, copies client sizing and gradient
 * values from App into page resources, then fills the list. Tapping a row highlights it. Selecting
 * an item passes its ISO code to clsConfiguracion, closes every popup and replaces the main page.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using melviNix.Modelos;
using melviNix.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace melviNix.Paginas
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class pagPopUpIdioma : PopupPage
    {
        /// <summary>
        /// Row highlighted by the last tap, kept so the next tap can clear it and only one row is
        /// colored at a time.
        /// </summary>
        private ViewCell lastCell;

        public pagPopUpIdioma()
        {
            // Components must exist before SetStyle and SetStyleCliente touch txtTituloPopUp,
            // stackIdiomas and Resources, and before CargarDatos sets listView.ItemsSource.
            InitializeComponent();
            SetStyle();
            SetStyleCliente();
            CargarDatos();
        }

        private void ViewCell_Tapped(object sender, EventArgs e)
        {
            // Null on the first tap, so there is nothing to reset yet.
            if (lastCell != null)
            {
                lastCell.View.BackgroundColor = Color.Transparent;
            }
            var viewCell = (ViewCell)sender;
            // A cell without a View is neither colored nor remembered, so the previous highlight
            // is cleared and none replaces it.
            if (viewCell.View != null)
            {
                viewCell.View.BackgroundColor = Color.FromHex(App.AppColor);
                lastCell = viewCell;
            }
        }

        private void CargarDatos()
        {
            List<clsIdioma> idiomas = new List<clsIdioma>();
            idiomas.Add(new clsIdioma { ImgSource = "ic_espanol.png", CodigoISO = AppResources.LanguageISOSpanish, Descripcion = AppResources.LanguageSpanish, ColorTexto = App.ColorTextoTitulo, WidthIcon = 40, Seleccionado = false });
            // English is the only entry built with Seleccionado set to true; all three share the
            // same text color and a 40 icon width.
            idiomas.Add(new clsIdioma { ImgSource = "ic_ingles.png", CodigoISO = AppResources.LanguageISOEnglish, Descripcion = AppResources.LanguageEnglish, ColorTexto = App.ColorTextoTitulo, WidthIcon = 40, Seleccionado = true });
            idiomas.Add(new clsIdioma { ImgSource = "ic_portugues.png", CodigoISO = AppResources.LanguageISOPortuguese, Descripcion = AppResources.LanguagePortuguese, ColorTexto = App.ColorTextoTitulo, WidthIcon = 40, Seleccionado = false });
            listView.ItemsSource = idiomas;
        }

        public void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Setting SelectedItem to null below raises this handler again with a null item, and
            // this return ends that second call.
            if (e.SelectedItem == null)
            {
                return;
            }
            var idioma = (clsIdioma)e.SelectedItem;
            clsConfiguracion configuracion = new clsConfiguracion();
            // The chosen language's ISO code, taken from AppResources, is the only value handed to
            // the configuration.
            configuracion.ActualizaLenguaje(idioma.CodigoISO);
            ((ListView)sender).SelectedItem = null;
            Navigation.PopAllPopupAsync(true);
            // A new pagPrincipal replaces the root page rather than popping back to the old one.
            Application.Current.MainPage = new pagPrincipal();
        }

        private void SetStyle()
        {
            double altoPantalla = App.ScreenHeight;
            // Tablets take the Tablet style whatever their height. On phones a height of 700 fails
            // the 650 test and passes the 850 test, so MediumLabel is used.
            if (Device.Idiom == TargetIdiom.Tablet)
            {
                Resources["labelStyle"] = Resources["Tablet"];
            }
            else if (altoPantalla <= 650)
            {
                Resources["labelStyle"] = Resources["SmallLabel"];
            }
            else if (altoPantalla <= 850)
            {
                Resources["labelStyle"] = Resources["MediumLabel"];
            }
            else if (altoPantalla <= 1000)
            {
                Resources["labelStyle"] = Resources["LargeLabel"];
            }
            else
            {
                Resources["labelStyle"] = Resources["ExtraLargeLabel"];
            }

            // Platforms other than iOS and Android leave frameStyle as the XAML defined it.
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    Resources["frameStyle"] = Resources["frameStyleIOS"];
                    break;
                case Device.Android:
                    Resources["frameStyle"] = Resources["frameStyleAndroid"];
                    break;
            }

            txtTituloPopUp.TextColor = Color.FromHex(App.ColorTexto);
        }

        /// <summary>
        /// Unlike SetStyle, these values come from App settings rather than device checks, and they
        /// are written into resources that the XAML can reference.
        /// </summary>
        private void SetStyleCliente()
        {
            stackIdiomas.HeightRequest = App.FrameIdiomaHeightRequest;
            stackIdiomas.WidthRequest = App.FrameIdiomaWidthRequest;
            Resources["OpacidadBotones"] = App.OpacidadBotonesInicio;
            Resources["StartColor"] = Color.FromHex(App.StartGradientColor);
            Resources["EndColor"] = Color.FromHex(App.EndGradientColor);
            Resources["AngleGradient"] = App.AngleGradientColor;
            Resources["HeightRequestButton"] = App.HeightRequestButtonInicio;
            Resources["CornerRadiusInicio"] = App.CornerRadiusInicio;
        }

        /// <summary>
        /// This and every override below only call the base implementation and add no behavior of
        /// their own.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }

        protected override void OnAppearingAnimationBegin()
        {
            base.OnAppearingAnimationBegin();
        }

        protected override void OnAppearingAnimationEnd()
        {
            base.OnAppearingAnimationEnd();
        }

        protected override void OnDisappearingAnimationBegin()
        {
            base.OnDisappearingAnimationBegin();
        }

        protected override void OnDisappearingAnimationEnd()
        {
            base.OnDisappearingAnimationEnd();
        }

        protected override Task OnAppearingAnimationBeginAsync()
        {
            return base.OnAppearingAnimationBeginAsync();
        }

        protected override Task OnAppearingAnimationEndAsync()
        {
            return base.OnAppearingAnimationEndAsync();
        }

        protected override Task OnDisappearingAnimationBeginAsync()
        {
            return base.OnDisappearingAnimationBeginAsync();
        }

        protected override Task OnDisappearingAnimationEndAsync()
        {
            return base.OnDisappearingAnimationEndAsync();
        }

        protected override bool OnBackButtonPressed()
        {
            return base.OnBackButtonPressed();
        }

        protected override bool OnBackgroundClicked()
        {
            return base.OnBackgroundClicked();
        }
    }
}
