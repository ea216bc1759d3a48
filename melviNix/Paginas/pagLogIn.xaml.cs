/*
 * Shows a login screen whose background, logo, gradient button colours and label size come from
 * app-wide settings read once in the constructor. Pressing login sends the username and password
 * to the app's web service manager. On success it writes the credentials and the remember flag
 * into the first stored configuration row, closes this modal and opens a web account page. That
 * page receives the account flag, lot URL and alternate-database flag given to this page. On
 * failure or exception the spinner stops and an error label appears.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using melviNix.Modelos;

namespace melviNix.Paginas
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class pagLogIn : ContentPage
    {
        /// <summary>
        /// Chooses which logo set Configuracion shows, and is passed on to the account page after a
        /// successful login.
        /// </summary>
        Boolean BDOtra;
        Boolean vieneDeCtaCte = true;
        string URLLote = "";
        /// <summary>
        /// BDOtra must be set before Configuracion runs, because Configuracion reads it to pick the
        /// logo; the other two values are read only after a successful login, so they can be set
        /// last.
        /// </summary>
        public pagLogIn(Boolean EsCtaCte,string URLConsultaLote,Boolean OtraBD)
        {
            BDOtra = OtraBD;
            InitializeComponent();
            SetStyle();
            SetStyleCliente();
            Configuracion();
            SetEditText();
            cmdLogin.Clicked += CmdLogin_Clicked;
            cmdAtras.Clicked += CmdAtras_Clicked;
            vieneDeCtaCte = EsCtaCte;
            URLLote = URLConsultaLote;
            
        }

        //Ojo 
        private void txtClave_RightImageClicked(object sender, EventArgs e)
        {
            // Flips masking, then picks the icon from the new state: masked text shows
            // hide_pass.png, visible text shows show_pass.png.
            txtClave.IsPassword = !txtClave.IsPassword;
            txtClave.RImageSource = txtClave.IsPassword ?
            clsFunciones.ImgResource("hide_pass.png", "Iconos", "") :
            clsFunciones.ImgResource("show_pass.png", "Iconos", "");
        }


        public void Configuracion()
        {
            imgFondo.Source = App.FondoLogin;
            imgFondo.Opacity = App.OpacidadLogin;

            if (BDOtra)
            {
                imgLogo.Source = App.LogoLoginOtraBD;
                imgLogo.HeightRequest = App.LogoLoginOtraBDHeightRequest;
                imgLogo.WidthRequest = App.LogoLoginOtraBDWidthRequest;
            }
            else
            {
                imgLogo.Source = App.LogoLogin;
                imgLogo.HeightRequest = App.LogoLoginHeightRequest;
                imgLogo.WidthRequest = App.LogoLoginWidthRequest;
            
            }
        }

        public void SetEditText()
        {
            // Only Android gets a fixed password field height of 42; iOS and other platforms keep
            // the layout default.
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    break;
                case Device.Android:
                    txtClave.HeightRequest = 42;
                    break;
            }
        }

        public void Volver()
        {
            Navigation.PopModalAsync();
        }

        async private void CmdLogin_Clicked(object sender, EventArgs e)
        {
            try
            {
                lblError.Text = "";
                lblError.IsVisible = false;

                progressBar.IsRunning = true;
                progressBar.IsVisible = true;
                
                // The returned message's Error flag picks the branch below; its Mensaje text is
                // shown only to administrators.
                clsMensaje cuenta = await App.WSManager.LogIn(txtUsuario.Text, txtClave.Text);

                if (!cuenta.Error)
                {
                    progressBar.IsRunning = false;
                    progressBar.IsVisible = false;

                    // Credentials and the remember toggle go into the first configuration row,
                    // which is marked modified before SaveChanges writes it.
                    clsConfiguracion.tbConfiguracion c = App.DB.Configuracion.FirstOrDefault();
                    c.Usuario = txtUsuario.Text;
                    c.Clave = txtClave.Text;
                    c.RecordarUsuario = chkRecordar.IsToggled;

                    App.DB.Entry(c).State = DB.DataBase.EntryState.Modify;
                    App.DB.SaveChanges();

                    // Closes this login modal, then opens the account page inside a NavigationPage
                    // tinted with the app colour.
                    Navigation.PopModalAsync();
                    NavigationPage myNuevaPagina = new NavigationPage(new pagConsultaWeb(vieneDeCtaCte,URLLote,BDOtra))
                    {
                        BarBackgroundColor = Color.FromHex(App.AppColor),
                        Title = melviNix.Resources.AppResources.MyAccountTitle
                    };
                    await Navigation.PushModalAsync(myNuevaPagina);
                }
                else
                {
                    progressBar.IsRunning = false;
                    progressBar.IsVisible = false;

                    lblError.IsVisible = true;
                    lblError.Text = melviNix.Resources.AppResources.LoginError;

                    // Non-administrators see only the generic LoginError text; administrator mode
                    // also shows the service's own message in an alert.
                    if (App.DB.Configuracion.FirstOrDefault().ModoAdministrador)
                    {
                        await DisplayAlert("Error!", cuenta.Mensaje, melviNix.Resources.AppResources.ConfirmBotton);
                    }      
                }

              

            }
            catch (Exception ex)
            {
                // Any exception from the service or database stops the spinner and shows the
                // exception message in the error label.
                progressBar.IsRunning = false;
                progressBar.IsVisible = false;

                lblError.IsVisible = true;
                lblError.Text = ex.Message;
            }
        }

        /// <summary>
        /// Runs on every size allocation, so these button settings are reapplied on each layout
        /// pass: Android clears the right button text and back icon, other platforms use the white
        /// back icon.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            if (Device.RuntimePlatform == Device.Android)
            {
                cmdDerecha.Text = "";
                cmdAtras.IconImageSource = "";
            }
            else
            {
                cmdAtras.IconImageSource = "ic_back_white_24.png";
            }
        }

        void CmdAtras_Clicked(object sender, EventArgs e)
        {
            Navigation.PopModalAsync();
        }

        private void SetStyleCliente()
        {
            Resources["Orientation"] = App.GradientOrientationButton;
            // StartColor takes App.EndGradientColor and EndColor takes App.StartGradientColor.
            Resources["StartColor"] = Color.FromHex(App.EndGradientColor);
            Resources["EndColor"] = Color.FromHex(App.StartGradientColor);
            Resources["ColorTexto"] = Color.FromHex(App.ColorTextoBotones);
            Resources["CornerRadiusButton"] = App.CornerRadiusLogin;
        }

        private void SetStyle()
        {
            var height = App.ScreenHeight;

            // Picks the label style by screen height with inclusive upper bounds: 600 gives
            // SmallLabel, 700 gives MediumLabel, 900 gives LargeLabel, 1200 gives ExtraLargeLabel.
            if (height <= 600)
                Resources["labelStyle"] = Resources["SmallLabel"];
            else if (height <= 850)
                Resources["labelStyle"] = Resources["MediumLabel"];
            else if (height <= 1000)
                Resources["labelStyle"] = Resources["LargeLabel"];
            else
                Resources["labelStyle"] = Resources["ExtraLargeLabel"];

        }
    }
}
