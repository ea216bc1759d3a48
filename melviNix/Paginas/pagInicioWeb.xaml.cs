/*
 * Shows the app's start URL in a web view, moved up by a different amount on Android, iOS phones
 * and iOS tablets. On first launch it opens a language picker popup. On Android, the back button
 * leaves the page only when it is pressed twice within INTERVALOCERRAR of the previous press. Each
 * press stores its time in tiempoPrimerClick for comparison with the next one.
 */
using Rg.Plugins.Popup.Extensions;
using melviNix.Resources;
using System;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace melviNix.Paginas
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class pagInicioWeb : ContentPage
    {

        bool bExit;
        long INTERVALO;
        static int INTERVALOCERRAR = 2000;//2segundos
        long tiempoPrimerClick;


        public pagInicioWeb()
        {
            InitializeComponent();
            webView.Source = App.URLWebInicio;

            switch (Device.RuntimePlatform)
            {
                case Device.Android:
                    webView.TranslationY = -55;
                    break;
                case Device.iOS:
                    if (Device.Idiom == TargetIdiom.Tablet)
                    {
                        webView.TranslationY = -200;
                    }
                    else
                    {
                        webView.TranslationY = -50;
                    }
                    break;
                default:
                    break;
            }
            AbrirVentanaLeguaje();
        }


        /// <summary>
        /// The return value tells the framework whether the press was handled: true keeps the page
        /// open, false lets the default back action run.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:

                    bExit = false;

                    break;
                case Device.Android:
                    INTERVALO = DependencyService.Get<melviNix.Interfaces.ICloseApplication>().Intervalo();

                    // Example: a previous press stored at 10000 and a current reading of 11500
                    // gives 12000 > 11500, so the back action runs. While tiempoPrimerClick is
                    // still 0, this branch runs only if Intervalo() returns less than 2000.
                    if (tiempoPrimerClick + INTERVALOCERRAR > INTERVALO)
                    {
                        base.OnBackButtonPressed();
                        bExit = false;
                    }
                    else
                    {
                        DependencyService.Get<melviNix.Interfaces.IMessage>().ShortAlert(AppResources.PressExitTitle);
                        bExit = true;
                    }

                    // This runs after both branches, so every press starts a new window for the
                    // next press.
                    tiempoPrimerClick = DependencyService.Get<melviNix.Interfaces.ICloseApplication>().Intervalo();

                    break;

                default:
                    break;
            }


            return bExit;
        }

        //Abrir el PopUp del Idioma
        async void AbrirVentanaLeguaje()
        {
            // The popup is shown only when the first configuration record has LenguajeSeleccionado
            // false. Clicking outside the popup does not close it.
            if (!App.DB.Configuracion.FirstOrDefault().LenguajeSeleccionado)
            {
                await Navigation.PushPopupAsync(new pagPopUpIdioma() { CloseWhenBackgroundIsClicked = false }, true);
            }
        }
    }
}
