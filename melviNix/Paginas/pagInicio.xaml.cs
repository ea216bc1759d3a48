/*
 * Builds the start page's menu list, sizes its labels and frames for the device, applies
 * client-configured colours and images to page resources and, on first run, shows a
 * language-selection popup. Tapping a row dispatches on the row's action kind: it opens a page by
 * name, launches a web address or opens a native map app. On Android the back button needs two
 * presses within INTERVALOCERRAR of each other to leave the page, and the time of the previous
 * press is kept in fields between calls.
 */
using Rg.Plugins.Popup.Extensions;
using melviNix.Interfaces;
using melviNix.Modelos;
using melviNix.Resources;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace melviNix.Paginas
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class pagInicio : ContentPage
    {
        /// <summary>
        /// Value returned from OnBackButtonPressed: true consumes the press and keeps the page,
        /// false lets the platform handle it.
        /// </summary>
        bool bExit;
        /// <summary>
        /// Maximum gap between two back presses that still counts as a double press, compared with
        /// ICloseApplication.Intervalo() values, so it is in that method's units.
        /// </summary>
        static int INTERVALOCERRAR = 2000;
        long INTERVALO;
        /// <summary>
        /// Time of the previous back press; it starts at 0, so the very first press exits at once
        /// only if Intervalo() returns less than INTERVALOCERRAR.
        /// </summary>
        long tiempoPrimerClick = 0;
        /// <summary>
        /// Label handed to AbrirMapa; when null or empty, iOS falls back to App.NombreEmpresa and
        /// Android shows no label.
        /// </summary>
        string stTextoMapa;

        public pagInicio()
        {
            InitializeComponent();
            // InitializeComponent must run first because these calls write to named XAML elements
            // (listView, imgInicio, imgEmpresa) and to the page's resource dictionary.
            SetStyle();
            SetStyleCliente();
            listView.ItemsSource = CargarDatos();
            // The language popup is pushed last, on top of the fully built page.
            AbrirVentanaLeguaje();
        }

        public void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Besides an empty selection, this also catches the second event raised when the
            // selection is cleared at the end of this handler.
            if (e.SelectedItem == null)
                return;

            clsInicio Item = e.SelectedItem as clsInicio;
            // Ventana opens a page by name, URL opens ValorAccion in the browser, and Mapa treats
            // ValorAccion as comma-separated coordinates; any other action only clears the
            // selection.
            switch (Item.Accion)
            {
                case EAccionItem.Ventana:
                    AbrirVentana(Item.ValorAccion, Item.OtraBD);
                    break;
                case EAccionItem.URL:
                    // new Uri throws UriFormatException when ValorAccion is not an absolute
                    // address.
                    Launcher.OpenAsync(new Uri(Item.ValorAccion));
                    break;
                case EAccionItem.Mapa:
                    AbrirMapa(Item.ValorAccion, stTextoMapa);
                    break;
            }

            // "Deseleccionar" elemento de la lista
            ((ListView)sender).SelectedItem = null;
        }
        protected override bool OnBackButtonPressed()
        {
            // On platforms other than iOS and Android, bExit keeps whatever value the last press
            // left in it.
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    bExit = false;
                    break;
                case Device.Android:
                    INTERVALO = DependencyService.Get<ICloseApplication>().Intervalo();
                    // Example: previous press at T and this one at T+1500 gives T+2000 > T+1500,
                    // so the press is passed on and false lets the app leave; at T+2500 the test
                    // fails, a toast is shown and true keeps the page.
                    if (this.tiempoPrimerClick + INTERVALOCERRAR > INTERVALO)
                    {
                        base.OnBackButtonPressed();
                        bExit = false;
                        this.tiempoPrimerClick = DependencyService.Get<ICloseApplication>().Intervalo();
                    }
                    else
                    {
                        DependencyService.Get<IMessage>().ShortAlert(AppResources.PressExitTitle);
                        bExit = true;
                        // Recording this press arms the window in which a second press will exit.
                        this.tiempoPrimerClick = DependencyService.Get<ICloseApplication>().Intervalo();
                    }
                    break;
               
            }
            return bExit;
        }

        /// <summary>
        /// Rellemar datos en el ListView
        /// </summary>
        private ObservableCollection<clsInicio> CargarDatos()
        {
            // Rows appear in insertion order: account, optional second account, notifications,
            // contact, web.
            ObservableCollection<clsInicio> Items = new ObservableCollection<clsInicio>();
            string stMiCuenta = "", stBlanco = "";
            try
            {
                #region Instanciar item'S
                // Suffix used to build icon file names, e.g. "ic_person_" + "white" + ".png" gives
                // ic_person_white.png.
                stBlanco = "white";
                
                #endregion               

                #region Instanciar item secundarios
                stMiCuenta = AppResources.MyAccountTitle;
                //Mi cuenta 
                Items.Add(new clsInicio
                {
                    Titulo = stMiCuenta,
                    SubTitulo = App.URLConsultaOtraBD == "" ? " " : "(" + App.NombreEmpresa + ")",
                    ImgSource = "ic_person_" + stBlanco + ".png",
                    Accion = EAccionItem.Ventana,
                    ValorAccion = "pagLogIn",
                    OtraBD = false,
                    AlignmentText = (App.URLConsultaOtraBD == "" ? TextAlignment.Center : TextAlignment.Start)
                });
                //Añadimos el otro link para acceder con otros credenciales
                if (App.URLConsultaOtraBD != "")
            {
                Items.Add(new clsInicio
                {
                    Titulo = stMiCuenta,
                    SubTitulo = "(" + App.NombreOtraEmpresa + ")",
                    ImgSource = "ic_person_" + stBlanco + ".png",
                    Accion = EAccionItem.Ventana,
                    ValorAccion = "pagLogIn",
                    OtraBD = true,
                    AlignmentText = (App.URLConsultaOtraBD == "" ? TextAlignment.Center : TextAlignment.Start)
                });
            }

                //Notificaciones
                Items.Add(new clsInicio
                {
                    Titulo = AppResources.NotificationsTitle,
                    SubTitulo = " ",
                    ImgSource = "ic_question_" + stBlanco + ".png",
                    Accion = EAccionItem.Ventana,
                    ValorAccion = "pagNotificaciones",
                    OtraBD = false,
                    AlignmentText = TextAlignment.Center
                });

                //Teléfono de contacto
                Items.Add(new clsInicio
                {
                    Titulo = AppResources.ContactTitle,
                    SubTitulo = " ",
                    ImgSource = "ic_phone_" + stBlanco + ".png",
                    Accion = EAccionItem.Ventana,
                    ValorAccion = "pagContacto",
                    OtraBD = false,
                    AlignmentText = TextAlignment.Center
                });                

                //Web                
                Items.Add(new clsInicio
                {
                    Titulo = AppResources.WebSiteTitle,
                    SubTitulo = " ",
                    ImgSource = "ic_web_" + stBlanco + ".png",
                    Accion = EAccionItem.URL,
                    ValorAccion = App.SitioWeb,
                    OtraBD = false,
                    AlignmentText = TextAlignment.Center
                });                

                
                #endregion

                // The list is sized to show every row without scrolling: 90 per row, or 100 per
                // row on iOS tablets. Example: five rows give 500 on an iOS tablet and 450
                // elsewhere; four rows give 400 and 360.
                if (Device.RuntimePlatform == Device.iOS && Device.Idiom == TargetIdiom.Tablet)
                {
                    listView.HeightRequest = 90 * Items.Count + 10 * Items.Count;
                }
                else
                {
                    listView.HeightRequest = 90 * Items.Count;
                }
            }
            catch (Exception)
            {
                throw;
            }

            return Items;
        }

        /// <summary>
        /// Abre las ventana según el string que se le manda
        /// </summary>
        /// <param name="ventana"></param>
        private async void AbrirVentana(string ventana, bool OtraBD)
        {
            try
            {
                // Window names are matched exactly; an unmatched name opens nothing.
                if (ventana == "pagLogIn")
                {
                    Page newPage;
                    // Assumes the configuration table has a row; FirstOrDefault returns null on an
                    // empty table and reading RecordarUsuario then throws NullReferenceException.
                    // Without remembered credentials the login page opens, otherwise the web query
                    // page opens directly.
                    if (App.DB.Configuracion.FirstOrDefault().RecordarUsuario==false)
                    {
                        newPage = new pagLogIn(true, "", OtraBD);
                    }
                    else
                    {
                        newPage = new pagConsultaWeb(true, "", OtraBD);
                    }
                    
                    // The login flow is wrapped in its own NavigationPage and shown modally, so it
                    // has its own navigation bar in the app colour and is not pushed onto this
                    // page's stack.
                    NavigationPage loginPage = new NavigationPage(newPage)
                    {
                        BarBackgroundColor = Color.FromHex(App.AppColor)
                    };

                    await Navigation.PushModalAsync(loginPage);
                }
                else if (ventana == "pagContacto")
                {
                    // The other pages are pushed onto this page's navigation stack, so the back
                    // button returns here.
                    await Navigation.PushAsync(new pagContacto(true));
                }
                else if (ventana == "pagNotificaciones")
                {
                    await Navigation.PushAsync(new pagNotificaciones(true, true));
                }
                else if (ventana == "pagScannerQR")
                {
                    await Navigation.PushAsync(new pagScannerQR());
                }                
            }
            catch (Exception err)
            {             
                throw err;
            }
        }

        async void AbrirVentanaLeguaje()
        {
            // Same single-row configuration precondition as AbrirVentana; the popup appears only
            // while no language has been chosen.
            if (App.DB.Configuracion.FirstOrDefault().LenguajeSeleccionado == false)
            {
                pagPopUpIdioma newPage;
                newPage = new pagPopUpIdioma();
                // Tapping outside the popup does not dismiss it, so the user has to choose a
                // language inside it.
                newPage.CloseWhenBackgroundIsClicked = false;
                await Navigation.PushPopupAsync(newPage);
            }
        }

        /// <summary>
        /// Abrimos el mapa indicando las cordenadas (Tiene que estar separadas por comas) 
        /// </summary>
        /// <param name="Coordenadas"></param>
        private async void AbrirMapa(string Coordenadas, string TextoMapa)
        {            
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    // Both values are URL-encoded before being placed into the query, e.g.
                    // "40.4,-3.7" becomes "40.4%2C-3.7".
                    string HLat = WebUtility.UrlEncode(Coordenadas);
                    string HtextoMapa;
                    // Placeholder {1} takes the label and {0} the coordinates, giving
                    // q=label@coordinates.
                    String HUrl = "http://maps.apple.com/?q={1}@{0}";
                    if (!string.IsNullOrEmpty(TextoMapa))
                    {
                        HtextoMapa = WebUtility.UrlEncode(TextoMapa);
                    }
                    else
                    {
                        HtextoMapa = WebUtility.UrlEncode(App.NombreEmpresa);
                    }

                    await Launcher.OpenAsync(string.Format(HUrl, HLat, HtextoMapa));
                    break;
                case Device.Android:
                        if (string.IsNullOrEmpty(TextoMapa))
                        {
                            // Without a label, the geo URI queries only the coordinates.
                            await Launcher.OpenAsync(string.Format("geo:0,0?q={0}", WebUtility.UrlEncode(Coordenadas)));
                        }
                        else
                        {
                            // With a label, it is appended in parentheses after the coordinates,
                            // as in geo:0,0?q=40.4%2C-3.7(Label).
                            await Launcher.OpenAsync(string.Format("geo:0,0?q={0}({1})", WebUtility.UrlEncode(Coordenadas), string.IsNullOrEmpty(TextoMapa) ? WebUtility.UrlEncode(App.NombreEmpresa) : WebUtility.UrlEncode(TextoMapa)));
                        }
                    break;
            }
        }


        /// <summary>
        /// Asignamos el estilo configurado cliente en el pagSeleccionCliente
        /// </summary>
        private void SetStyleCliente()
        {
            // Copies the client settings held on App into the page's images and into resource keys
            // that the page's styles can read; colours come in as hex strings and are converted
            // with Color.FromHex.
            imgInicio.Source = App.FondoInicio;
            imgInicio.Opacity = App.OpacidadInicio;
            imgEmpresa.HeightRequest = App.LogoInicioHeightRequest;
            imgEmpresa.WidthRequest = App.LogoInicioWidthRequest;
            Resources["ColorTexto"] = Color.FromHex(App.ColorTextoInicio);
            Resources["OpacidadBotones"] = App.OpacidadBotonesInicio;
            Resources["StartColor"] = Color.FromHex(App.EndGradientColorInicio);
            Resources["EndColor"] = Color.FromHex(App.StartGradientColorInicio);
            Resources["AngleGradient"] = App.AngleGradientColor;
            Resources["HeightRequestButton"] = App.HeightRequestButtonInicio;
            Resources["CornerRadiusInicio"] = App.CornerRadiusInicio;
        }

        private void SetStyle()
            {
                // Label styles scale with App.ScreenHeight in bands: up to 600 small/small, up to
                // 850 medium/small, up to 1000 large/medium, and above that extra large/large.
                // Example: a height of 800 gives MediumLabel and SmallLabel. iOS tablets skip the
                // bands and use the tablet styles.
                double altura = App.ScreenHeight;
                switch (Device.RuntimePlatform)
                {
                    case Device.iOS:
                        if (Device.Idiom == TargetIdiom.Tablet)
                        {
                            this.Resources["labelStyle"] = Resources["Tablet"];
                            this.Resources["labelStyle2"] = Resources["SmallLabel"];
                            this.Resources["frameStyle2"] = Resources["frameContenedorTablet"];
                        }
                        else
                        {
                            this.Resources["frameStyle2"] = Resources["frameContenedorStyleIOS"];
                            if (altura <= 600)
                            {
                                this.Resources["labelStyle"] = Resources["SmallLabel"];
                                this.Resources["labelStyle2"] = Resources["SmallLabel"];
                            }
                            else if (altura <= 850)
                            {
                                this.Resources["labelStyle"] = Resources["MediumLabel"];
                                this.Resources["labelStyle2"] = Resources["SmallLabel"];
                            }
                            else if (altura <= 1000)
                            {
                                this.Resources["labelStyle"] = Resources["LargeLabel"];
                                this.Resources["labelStyle2"] = Resources["MediumLabel"];
                            }
                            else
                            {
                                this.Resources["labelStyle"] = Resources["ExtraLargeLabel"];
                                this.Resources["labelStyle2"] = Resources["LargeLabel"];
                            }
                        }
                        break;
                    case Device.Android:
                        if (altura <= 600)
                        {
                            this.Resources["labelStyle"] = Resources["SmallLabel"];
                            this.Resources["labelStyle2"] = Resources["SmallLabel"];
                        }
                        else if (altura <= 850)
                        {
                            this.Resources["labelStyle"] = Resources["MediumLabel"];
                            this.Resources["labelStyle2"] = Resources["SmallLabel"];
                        }
                        else if (altura <= 1000)
                        {
                            this.Resources["labelStyle"] = Resources["LargeLabel"];
                            this.Resources["labelStyle2"] = Resources["MediumLabel"];
                        }
                        else
                        {
                            this.Resources["labelStyle"] = Resources["ExtraLargeLabel"];
                            this.Resources["labelStyle2"] = Resources["LargeLabel"];
                        }
                        // Android uses a single container frame style whatever the screen height.
                        this.Resources["frameStyle2"] = Resources["frameContenedorStyleAndroid"];
                        break;

                }
            }
    }


}
