/*
 * Runs a settings screen that loads the first configuration record, shows the service URLs and
 * topic only when that record is in administrator mode, and lets the user pick a language. A
 * hidden tap sequence reveals a key panel, and a matching key switches the stored record to
 * administrator mode and fills the fields. Saving writes the record back through App.DB, stores
 * the chosen language, rebuilds the main page and closes this modal page. The language picker
 * shows localized names, and two mapping methods convert between those names and ISO codes in both
 * directions.
 */
using System;
using System.Globalization;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using melviNix.Controles;
using melviNix.Modelos;
using melviNix.Interfaces;
using melviNix.Resources;
using System.Linq;
using System.Threading;

namespace melviNix.Paginas
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class pagConfiguracion : ContentPage
    {

        /// <summary>
        /// Counts taps for the page's whole lifetime and is never reset, so the panel reveals fall
        /// on multiples of five.
        /// </summary>
        int tapCount = 0;

        /// <summary>
        /// Copied from the stored record once, in the constructor, and used to choose the tap
        /// feedback.
        /// </summary>
        bool ModoAdministrador;
        public pagConfiguracion()
        {
            InitializeComponent();
            SetStyle();
            SetEditText();

            // The rest of the constructor reads this first configuration record directly.
            clsConfiguracion.tbConfiguracion regVarConfiguracion = App.DB.Configuracion.FirstOrDefault();
            ModoAdministrador = regVarConfiguracion.ModoAdministrador;
            
            // The key panel starts hidden and appears only through the tap sequence.
            PanelAdministrador.IsVisible = false;
            txtUrl.IsEnabled = ModoAdministrador;
            txtUrlConsulta.IsEnabled = ModoAdministrador;
            txtUrlConsultaOtraBD.IsEnabled = ModoAdministrador;
            txtTopico.IsEnabled = ModoAdministrador;
            lblVersion.Text = DependencyService.Get<IAppVersionAndBuild>().GetVersionNumber();

            // Users who are not administrators see empty, disabled fields, so the stored URLs and
            // topic are not shown to them.
            if (ModoAdministrador)
            {
                txtUrl.Text = regVarConfiguracion.URLServicio;
                txtUrlConsulta.Text = regVarConfiguracion.URLConsulta;
                txtUrlConsultaOtraBD.Text = regVarConfiguracion.URLConsultaOtraBD;
                txtTopico.Text = regVarConfiguracion.Topico;
            }
            else
            {
                txtUrl.Text = "";
                txtUrlConsulta.Text = "";
                txtUrlConsultaOtraBD.Text = "";
                txtTopico.Text = "";
            }

            // The other-database label and field are shown only when App.URLConsultaOtraBD holds
            // text.
            if (App.URLConsultaOtraBD != "")
            {
                lblUrlConsultaOtraBD.IsVisible = true;
                txtUrlConsultaOtraBD.IsVisible = true;
            }
            else
            {
                lblUrlConsultaOtraBD.IsVisible = false;
                txtUrlConsultaOtraBD.IsVisible = false;
            }

            //seleccionar idioma
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(regVarConfiguracion.LenguajeISO);
            // The culture is set before the picker items are added, so their display names come
            // from the stored language's resources.
            AppResources.Culture = new CultureInfo(regVarConfiguracion.LenguajeISO);

            lstLenguaje.Items.Add(AppResources.LanguageSpanish);
            lstLenguaje.Items.Add(AppResources.LanguageEnglish);
            lstLenguaje.Items.Add(AppResources.LanguagePortuguese);
            // Converts the stored code to its display name, and an unknown code preselects
            // Spanish.
            lstLenguaje.SelectedItem = ISONameLanguage(regVarConfiguracion.LenguajeISO);

            cmdValidadAdm.Clicked += CmdValidadAdm_Clicked;
            cmdGuardar.Clicked += CmdGuardar_Clicked;
            cmdCancelar.Clicked += CmdCancelar_Clicked;
        }

        void txtClave_RightImageClicked(System.Object sender, System.EventArgs e)
        {
            // Toggles masking, and the icon then shows the new state, with hide_pass while masked.
            txtClave.IsPassword = (txtClave.IsPassword == false);

            txtClave.RImageSource = txtClave.IsPassword ? clsFunciones.ImgResource("hide_pass.png", "Iconos") : clsFunciones.ImgResource("show_pass.png", "Iconos");
        }

        void SetStyle()
        {
            var height = App.ScreenHeight;

            // Picks the label style by screen height: 700 falls in the 601–850 band and gets
            // MediumLabel, and anything above 1000 gets ExtraLargeLabel.
            if (height <= 600)
                this.Resources["labelStyle"] = this.Resources["SmallLabel"];
            else if (height > 600 && height <= 850)
                this.Resources["labelStyle"] = this.Resources["MediumLabel"];
            else if (height > 850 && height <= 1000)
                this.Resources["labelStyle"] = this.Resources["LargeLabel"];
            else
                this.Resources["labelStyle"] = this.Resources["ExtraLargeLabel"];
        }

        public void SetEditText()
        {

            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    break;
                case Device.Android:
                    // Only Android gets a fixed height for the key field, and iOS keeps the
                    // default.
                    txtClave.HeightRequest = 42;
                    break;
            }
        }

        void OnTapGestureRecognizerTapped(object sender, EventArgs args)
        {
            tapCount++;

            // In administrator mode, taps from the third onward only show a confirmation message.
            if (ModoAdministrador)
            {
                if (tapCount > 2)
                    DependencyService.Get<IMessage>().ShortAlert("Modo administrador activado");
            }
            else
            {

                // Otherwise taps 1–3 show the remaining steps (tap 1 shows 4 and tap 3 shows 2),
                // and tap 4 shows one step. Tap 5 reveals the panel and focuses the key field,
                // taps 6–9 show nothing, and tap 10 reveals it again.
                if (tapCount % 5 == 0)
                {
                    PanelAdministrador.IsVisible = true;
                    txtClave.Focus();
                }
                else if (tapCount < 4)
                    DependencyService.Get<IMessage>().ShortAlert($"{(5 - tapCount)} pasos para ser administrador");

                else if (tapCount == 4)
                    DependencyService.Get<IMessage>().ShortAlert(" 1 paso para ser administrador");
            }
        }

        void CmdCancelar_Clicked(object sender, EventArgs e)
        {
            Navigation.PopModalAsync();
        }

        void CmdGuardar_Clicked(object sender, EventArgs e)
        {
            // Re-reads the record, so the admin flag checked here is the stored one, including a
            // switch made through the key panel during this visit.
            clsConfiguracion.tbConfiguracion regVarConfiguracion = App.DB.Configuracion.FirstOrDefault();
            clsConfiguracion objclsConfiguracion = new clsConfiguracion();

            if (regVarConfiguracion.ModoAdministrador)
            {
                regVarConfiguracion.URLServicio = txtUrl.Text;
                regVarConfiguracion.URLConsulta = txtUrlConsulta.Text;
                regVarConfiguracion.URLConsultaOtraBD = txtUrlConsultaOtraBD.Text;
                regVarConfiguracion.Topico = txtTopico.Text;
            }

            // The record is marked modified and saved even when only the language changed.
            App.DB.Entry(regVarConfiguracion).State = melviNix.DB.DataBase.EntryState.Modify;
            App.DB.SaveChanges();

            // Converts the picker's display name back to a code before storing it.
            objclsConfiguracion.ActualizaLenguaje(TwoLetterISOLanguage(lstLenguaje.SelectedItem.ToString()));

            // The main page is rebuilt so it picks up the new language and settings before this
            // modal closes.
            App.Current.MainPage = new pagPrincipal();
            Navigation.PopModalAsync();
        }
        void CmdValidadAdm_Clicked(object sender, EventArgs e)
        {
            // On a matching key, the record is saved as administrator before the fields are
            // unlocked and filled from it.
            if (txtClave.Text == "ADMIN_PASSWORD_PLACEHOLDER")
            {
                clsConfiguracion.tbConfiguracion regVarConfiguracion = App.DB.Configuracion.FirstOrDefault();
                regVarConfiguracion.ModoAdministrador = true;
                App.DB.Entry(regVarConfiguracion).State = melviNix.DB.DataBase.EntryState.Modify;
                App.DB.SaveChanges();

                txtUrl.IsEnabled = true;
                txtUrlConsulta.IsEnabled = true;
                txtUrlConsultaOtraBD.IsEnabled = true;
                txtTopico.IsEnabled = true;

                txtUrl.Text = regVarConfiguracion.URLServicio;
                txtUrlConsulta.Text = regVarConfiguracion.URLConsulta;
                txtUrlConsultaOtraBD.Text = regVarConfiguracion.URLConsultaOtraBD;
                txtTopico.Text = regVarConfiguracion.Topico;
            }
            // The panel hides whether or not the key matched, so the user needs another tap
            // sequence to try again.
            PanelAdministrador.IsVisible = false;
        }

        /// <summary>
        /// Works as the inverse of ISONameLanguage, and any name it doesn't recognise falls back to
        /// the Spanish code, so saving always stores one of the three codes.
        /// </summary>
        public string TwoLetterISOLanguage(string Language)
        {
            string sISO = "";

            if (Language == AppResources.LanguageSpanish)
                sISO = AppResources.LanguageISOSpanish;
            else
            if (Language == AppResources.LanguageEnglish)
                sISO = AppResources.LanguageISOEnglish;
            else
            if (Language == AppResources.LanguagePortuguese)
                sISO = AppResources.LanguageISOPortuguese;
            else
                sISO = AppResources.LanguageISOSpanish;

            return sISO;
        }

        /// <summary>
        /// Maps a stored code to the picker's display name in the current resource culture, and
        /// codes it doesn't recognise give Spanish.
        /// </summary>
        public string ISONameLanguage(string ISO)
        {
            string language = "";

            if (ISO == AppResources.LanguageISOSpanish)
                language = AppResources.LanguageSpanish;
            else
            if (ISO == AppResources.LanguageISOEnglish)
                language = AppResources.LanguageEnglish;
            else
            if (ISO == AppResources.LanguageISOPortuguese)
                language = AppResources.LanguagePortuguese;
            else
                language = AppResources.LanguageSpanish;

            return language;
        }
    }
}
