/*
 * Shows one notification's HTML detail in a web view and, when replies are allowed, offers a send
 * button that opens a WhatsApp chat prefilled with the notice title and addressed to its reply
 * number. The constructor stores the notice, sets the title and button icon, and wires the click
 * handler, which reads the stored notice.
 */
using static melviNix.Modelos.clsNotificacion;
using System;
using System.Runtime.CompilerServices;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace melviNix.Paginas
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class pagDetalleNotificacion : ContentPage
    {
        /// <summary>
        /// The notice this page shows, which the reply handler reads.
        /// </summary>
        tbNotificacion DetalleNotificacion;
        public pagDetalleNotificacion(tbNotificacion notificacion)
        {
            // InitializeComponent creates cmdResponder and Notificacion from the XAML, so the
            // lines below must stay after it.
            InitializeComponent();
            DetalleNotificacion = notificacion;
            this.Title = notificacion.Titulo;
            // The click handler checks whether this icon is empty to decide whether to send.
            if(notificacion.PermiteRespuesta == true )
                cmdResponder.IconImageSource = "ic_send_white_24.png";
            else
                cmdResponder.IconImageSource = "";
            // Detalle is rendered as HTML markup, not as plain text.
            var html = new HtmlWebViewSource();
            html.Html = notificacion.Detalle;
            Notificacion.Source = html;
            cmdResponder.Clicked += CmdResponder_Clicked;
        }
        private async void CmdResponder_Clicked(object sender, EventArgs e)
        {
            if (!cmdResponder.IconImageSource.IsEmpty)
            {
                string textToDisplay = "";
                // Both platform branches build the same link.
                switch (Device.RuntimePlatform)
                {

                    case Device.iOS:

                        // Only the title is escaped, so "Pago listo" becomes "Pago%20listo". The
                        // resource text and the phone number go in as they are.
                        textToDisplay = string.Format("whatsapp://send?text=" + melviNix.Resources.AppResources.TextWhatsapp + " {0} &phone={1}",
                                                      Uri.EscapeDataString(DetalleNotificacion.Titulo), DetalleNotificacion.NumeroRespuesta);
                        break;
                    case Device.Android:
                        textToDisplay = string.Format("whatsapp://send?text=" + melviNix.Resources.AppResources.TextWhatsapp + " {0} &phone={1}",
                                                      Uri.EscapeDataString(DetalleNotificacion.Titulo), DetalleNotificacion.NumeroRespuesta);
                        break;
                }
                // The app opens the link only when the whatsapp scheme can be handled; otherwise
                // it shows a localized alert.
                if (await Launcher.CanOpenAsync("whatsapp://"))
                    await Launcher.OpenAsync(new Uri(textToDisplay));
                else
                    await DisplayAlert(melviNix.Resources.AppResources.AttentionTitle, melviNix.Resources.AppResources.AppInstalledError, melviNix.Resources.AppResources.ConfirmBotton);
            }
        }

    }
}
