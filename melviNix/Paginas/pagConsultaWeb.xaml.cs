/*
 * Shows a web query inside a WebView, opened either from the account section or for a specific lot
 * URL. The constructor picks the start address: for the account case it uses one of two URLs from
 * the stored configuration, chosen by the other-database flag; otherwise it uses the lot URL it
 * was given. Navigation events are watched to handle file downloads and logout. Back actions walk
 * the web history first and only then leave the page.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using melviNix.Interfaces;
using melviNix.Modelos;

namespace melviNix.Paginas
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class pagConsultaWeb : ContentPage
	{
        /// <summary>
        /// Selects the alternate configuration URL and is passed on to the login page after logout.
        /// </summary>
        private Boolean BDOtra = false;
        /// <summary>
        /// Decides both the start address and whether logout reopens the login page.
        /// </summary>
        private bool vieneDeCtaCte = true;
        private string URLLote = "";

        public pagConsultaWeb (Boolean EsCtaCte, string URLConsultaLote, bool OtraBD)
		{
			InitializeComponent();

            BDOtra = OtraBD;

            vieneDeCtaCte = EsCtaCte;
            URLLote = URLConsultaLote;

            // Only the first stored configuration row is read.
            clsConfiguracion.tbConfiguracion conf = App.DB.Configuracion.FirstOrDefault();

            if (EsCtaCte)
            {
                if (BDOtra)
                {
                    webView.Source = conf.URLConsultaOtraBD;
                }
                else
                {
                    webView.Source = conf.URLConsulta;
                }
            }
            else
            {
                // The lot URL is used as given.
                webView.Source = URLLote;
            }

            cmdAtras.Clicked += CmdAtras_Clicked;
            webView.Navigating += WebView_Navigating;

            BackgroundColor = Color.Black;

            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    break;
                case Device.Android:
                    // On Android the navigation bar is hidden; iOS keeps it.
                    NavigationPage.SetHasNavigationBar(this, false);
                    break;
            }
        }
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // Runs on every size change, so on Android the button text and back icon are cleared
            // again after each layout.
            switch (Device.RuntimePlatform)
            {
                case Device.Android:
                    cmdDerecha.Text = "";
                    cmdAtras.IconImageSource = "";
                    break;
            }

        }
        private async void WebView_Navigating(object sender, WebNavigatingEventArgs e)
        {
            // Attachment and template links are matched by page name anywhere in the URL,
            // case-insensitively; only iOS downloads and opens them here instead of navigating, and
            // other platforms let the navigation proceed unchanged.
            if (e.Url.ToLower().Contains("descargaplantilla.aspx") || e.Url.ToLower().Contains("adjunto.aspx") || e.Url.ToLower().Contains("getdoc.aspx"))
            {
                switch (Device.RuntimePlatform)
                {
                    case Device.iOS:
                        var path = DependencyService.Get<IDownloadProcessor>().DownloadFromUrl(this, e.Url);
                        DependencyService.Get<IDownloadProcessor>().OpenUri(path);
                        e.Cancel = true;
                        break;
                }
            }
            else if(e.Url.ToLower().Contains("logout.aspx"))
            {
                // On logout, the saved user, password and remember flag are cleared and saved, so
                // the next login starts empty.
                clsConfiguracion.tbConfiguracion conf = App.DB.Configuracion.FirstOrDefault();

                DependencyService.Get<ISesion>().CerrarSesion();

                conf.Usuario = "";
                conf.Clave = "";
                conf.RecordarUsuario = false;

                App.DB.Entry(conf).State = DB.DataBase.EntryState.Modify;
                App.DB.SaveChanges();

                // The page is closed first. The login page is then pushed only for the account
                // flow, with the same database flag.
                await Navigation.PopModalAsync();

                if (vieneDeCtaCte)
                {
                    var mainPage = new NavigationPage(new pagLogIn(vieneDeCtaCte, "", BDOtra) { Title = melviNix.Resources.AppResources.LoginTitle })
                    { BarBackgroundColor = Color.FromHex(App.AppColor) };
                    await Application.Current.MainPage.Navigation.PushModalAsync(mainPage);
                }
            }
        }
        protected override bool OnBackButtonPressed()
        {
            // Returning true handles the back press inside the web history. Returning false lets
            // the platform's default back proceed after the session is closed.
            if (webView.CanGoBack)
            {
                webView.GoBack();
                return true;
            }
            DependencyService.Get<ISesion>().CerrarSesion();
            base.OnBackButtonPressed();
            return false;
        }
        private void CmdAtras_Clicked(object sender, EventArgs e)
        {
            Cerrar();
        }
        /// <summary>
        /// Unlike the hardware back button, leaving from here does not close the session.
        /// </summary>
        async void Cerrar()
        {
            if (webView.CanGoBack)
            {
                webView.GoBack();
            }
            else
            {
                await Navigation.PopModalAsync();
            }
        }
    }
}
