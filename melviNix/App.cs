/*
 * Sets up the app at launch and picks the first page to show. The constructor opens the local
 * database, applies the stored language, fills the side menu on first run and registers with
 * OneSignal. A tapped notification leaves its IDTabla in NotificacionID, and an app link is
 * matched by BuscarURI to a stored notification in the static notificacion. OnStart and
 * AbrirPantalla read these to show either the main page or the notification list with that
 * notification's detail on top. OnSleep clears saved credentials unless the user chose to be
 * remembered, and ActualizacionApp offers a store update.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using melviNix.Paginas;
using melviNix.DB;
using melviNix.Interfaces;
using melviNix.WebService;
using melviNix.Modelos;
using Com.OneSignal;
using Com.OneSignal.Abstractions;
using System.Collections.Generic;
using melviNix.Resources;
using melviNix.Controles;

namespace melviNix
{
    public partial class App : Application
    {
        /// <summary>
        /// Written by OnHandleNotificationOpened and by DescargarNotificacionesAsync. OnStart reads
        /// it: a non-empty value sends startup through the download-and-open path instead of the
        /// plain main page.
        /// </summary>
        public static string NotificacionID;
        public bool Navegar;
        public bool EsNotificacion = false;
        /// <summary>
        /// Notification waiting to be opened. BuscarURI and DescargarNotificacionesAsync set it,
        /// and AbrirPantalla or OnStart consume it. Those two set it back to null after pushing the
        /// detail page, so the same notification is not opened again on a later start.
        /// </summary>
        private static clsNotificacion.tbNotificacion notificacion = null;
        /// <summary>
        /// Set true by the constructor so the first OnResume after launch only clears it and skips
        /// the update check, which OnStart already runs.
        /// </summary>
        public bool EsInicio;
        public static double ScreenHeight;
        public static double ScreenWidth;
        
        /// <summary>
        /// Static settings read by this class after Empresa.ConfiguraApp() has run in the
        /// constructor. AppID starts OneSignal, AppScheme filters app links, AppColor tints
        /// navigation bars, AppName serves as the store lookup name and Android package id, and
        /// AppIDStore opens the iOS store page.
        /// </summary>
        public static string AppID;
        public static string AppIDStore;
        public static string AppName;
        public static string AppColor;
        public static string AppScheme;
        public static string AppIdiomaPrincipal;
        public static string Topico;
        public static string URLServicio;
        public static string URLConsulta;
        public static string URLConsultaOtraBD;
        public static string NombreEmpresa;
        public static string NombreOtraEmpresa;
        public static string EmailEmpresa;
        public static string ButtonColor;
        public static string FondoInicio;
        public static double OpacidadInicio;
        public static string FondoLogin;
        public static double OpacidadLogin;
        public static string FondoContactos;
        public static double OpacidadContacto;
        public static string FondoNotificaciones;
        public static string SitioWeb;
        public static string LogoLogin;
        public static string LogoLoginOtraBD;
        public static int LogoLoginHeightRequest;
        public static int LogoLoginWidthRequest;
        public static int LogoLoginOtraBDHeightRequest;
        public static int LogoLoginOtraBDWidthRequest;
        public static int LogoInicioHeightRequest;
        public static int LogoInicioWidthRequest;
        public static int LogoCabeceraHeightRequest;
        public static int LogoCabeceraWidthRequest;
        public static string URLWebInicio;
        public static string FondoCabecera;
        public static double OpacidadCabecera;
        public static string LogoCabecera;
        public static string ColorTextoCabecera;
        public static string ColorTextoBotones;
        public static string ColorTextoTitulo;
        public static string ColorTexto;
        public static string ColorTextoInicio;
        public static string StartGradientColor;
        public static string EndGradientColor;
        public static string StartGradientColorInicio;
        public static string EndGradientColorInicio;
        public static int AngleGradientColor;
        public static int HeightRequestButtonInicio;
        public static double OpacidadBotonesInicio;
        public static GradientFrame.GradientOrientationStates GradientOrientationFrame;
        public static GradientButton.GradientOrientationStates GradientOrientationButton;
        public static int CornerRadiusLogin;
        public static int CornerRadiusInicio;
        public static int FrameIdiomaWidthRequest;
        public static int FrameIdiomaHeightRequest;

        /// <summary>
        /// Not assigned in this class but used by DescargarNotificacionesAsync to fetch
        /// notifications, so it must be set before that method runs.
        /// </summary>
        public static clsWSManager WSManager { get; set; }
        public static LocalDB DB { get; private set; }
        clsEmpresa Empresa = new clsEmpresa();

        public App(bool DebeNavegar, bool EsIOs)
        {
            InitializeComponent();

            // The database file name is assigned before LocalDB.Instance is read on the next step.
            DataBase.DataBaseName = "ConsultasZALRANEX.db3";

            DB = LocalDB.Instance;
            
            Empresa.ConfiguraApp();
            // The first configuration row supplies the language and the OneSignal topic, so the
            // constructor expects at least one row to exist.
            clsConfiguracion.tbConfiguracion cnfg = DB.Configuracion.FirstOrDefault();
            // Both the thread UI culture and the resource culture are set before the menu is
            // seeded, so the AppResources titles stored below come out in the configured language.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(cnfg.LenguajeISO);
            AppResources.Culture = new System.Globalization.CultureInfo(cnfg.LenguajeISO);

            // Seeds the menu only while the table is empty. The titles are saved as text in the
            // language active at that moment, so changing the language later does not retitle rows
            // that already exist.
            if (DB.MnuItem.Count() == 0)
            {
                DB.MnuItem.Add(new clsMnuItem.tbmnuItem { Title = AppResources.HomeTitle, IconSource = "ic_home.png", Pagina = "pagInicio", Accion = clsMnuItem.EAccion.AbrirPagina });
                // Any value other than the empty string, null included, adds two account entries,
                // one per company name. Both entries point to pagConsultaWeb.
                if (URLConsultaOtraBD != "")
                {
                    DB.MnuItem.Add(new clsMnuItem.tbmnuItem { Title = AppResources.MyAccountTitle + " (" + NombreEmpresa + ")", IconSource = "ic_person.png", Pagina = "pagConsultaWeb", Accion = clsMnuItem.EAccion.AbrirPagina });
                    DB.MnuItem.Add(new clsMnuItem.tbmnuItem { Title = AppResources.MyAccountTitle + " (" + NombreOtraEmpresa + ")", IconSource = "ic_person.png", Pagina = "pagConsultaWeb", Accion = clsMnuItem.EAccion.AbrirPagina });
                }
                else
                    DB.MnuItem.Add(new clsMnuItem.tbmnuItem { Title = AppResources.MyAccountTitle, IconSource = "ic_person.png", Pagina = "pagConsultaWeb", Accion = clsMnuItem.EAccion.AbrirPagina });
                DB.MnuItem.Add(new clsMnuItem.tbmnuItem { Title = AppResources.NotificationsTitle, IconSource = "ic_question.png", Pagina = "pagNotificaciones", Accion = clsMnuItem.EAccion.AbrirPagina });
                DB.MnuItem.Add(new clsMnuItem.tbmnuItem { Title = AppResources.ContactTitle, IconSource = "ic_phone.png", Pagina = "pagContacto", Accion = clsMnuItem.EAccion.AbrirPagina });
                DB.MnuItem.Add(new clsMnuItem.tbmnuItem { Title = AppResources.ConfigurationTitle, IconSource = "ic_settings.png", Pagina = "pagConfiguracion", Accion = clsMnuItem.EAccion.AbrirPagina });
                // The sign-off entry reuses pagInicio as its page. It is told apart from the home
                // entry by its CerrarSesion action.
                DB.MnuItem.Add(new clsMnuItem.tbmnuItem { Title = AppResources.SingOffTitle, IconSource = "ic_cerrar_sesion.png", Pagina = "pagInicio", Accion = clsMnuItem.EAccion.CerrarSesion});
                DB.SaveChanges();
            }

            EsInicio = true;

            // The opened-notification handler is attached during initialisation, so taps that
            // launch the app can fill NotificacionID before OnStart reads it.
            OneSignal.Current.StartInit(AppID)
                              .HandleNotificationOpened(OnHandleNotificationOpened)
                              .EndInit();
            // Tags this device with the stored topic under the key user_type.
            OneSignal.Current.SendTag("user_type", cnfg.Topico);
            
        }

        private void OnHandleNotificationOpened(OSNotificationOpenedResult result)
        {
            Dictionary<string, object> data = result.notification.payload.additionalData;
            // When there is no additional data, NotificacionID keeps its previous value. A payload
            // without IDTabla resets it to empty, which sends OnStart down the plain startup path.
            if (data != null)
            {
                if (data.ContainsKey("IDTabla"))
                    NotificacionID = Convert.ToString(data["IDTabla"]);
                else
                    NotificacionID = "";
            }
        }

        protected override void OnAppLinkRequestReceived(Uri uri)
        {
            BuscarURI(uri);
            
            base.OnAppLinkRequestReceived(uri);
        }

        /// <summary>
        /// The iOS entry point opens the screen itself after resolving the link. The other
        /// platforms rely on OnStart to read notificacion.
        /// </summary>
        public async void OnAppLinkRequestReceivedIOS(Uri uri)
        {
            BuscarURI(uri);

            await AbrirPantalla();

            base.OnAppLinkRequestReceived(uri);
        }

        public void BuscarURI(Uri uri)
        {
            var strUri = uri.ToString().ToLowerInvariant();

            // A URI without the scheme leaves notificacion as it was.
            if (strUri.Contains(AppScheme))
            {
                double IDNotif;
                // The ID starts five characters after the last slash: the slash itself plus the
                // next four characters are skipped. For example, in ".../abcd57" the text "57" is
                // parsed. The length check keeps Substring from throwing when the link ends early.
                int inicioID = strUri.LastIndexOf("/", StringComparison.Ordinal) + 5;
                // Find returns null when no stored notification has that IDTablaWS, and the app
                // then opens the main page, as it does for a link too short or not numeric.
                notificacion = inicioID <= strUri.Length && double.TryParse(strUri.Substring(inicioID), out IDNotif)
                    ? App.DB.Notificacion.ToList().Find(x => x.IDTablaWS == IDNotif) : null;
            }
        }

        public async System.Threading.Tasks.Task AbrirPantalla()
        {
            if (notificacion == null)
                MainPage = new pagPrincipal();
            else
            {
                // The notification list stays underneath, so the back button returns from the
                // detail page to the list.
                var paginaDetalle = new NavigationPage(new pagNotificaciones(false, true))
                {
                    BarBackgroundColor = Color.FromHex(AppColor),
                };

                MainPage = new pagPrincipal() { Detail = paginaDetalle };

                // notificacion is cleared only after the push, because pagDetalleNotificacion
                // receives the object itself.
                await paginaDetalle.PushAsync(new pagDetalleNotificacion(notificacion));

                notificacion = null;
            }
        }

        protected async override void OnResume()
        {
            // The flag is set false on both paths. Only resumes after the first one run the update
            // check.
            if (!EsInicio)
            {
                EsInicio = false;
                await ActualizacionApp();
            }
            EsInicio = false;

        }

        protected override async void OnStart()
        {
            // Handle when your app starts
            try
            {
                // This mirrors AbrirPantalla for launches that did not come from a notification
                // tap.
                if (string.IsNullOrEmpty(NotificacionID))
                {
                    if (notificacion == null)
                        MainPage = new pagPrincipal();
                    else
                    {
                        var paginaDetalle = new NavigationPage(new pagNotificaciones(false, true))
                        {
                            BarBackgroundColor = Color.FromHex(AppColor),
                        };

                        MainPage = new pagPrincipal() { Detail = paginaDetalle };

                        await paginaDetalle.PushAsync(new pagDetalleNotificacion(notificacion));

                        notificacion = null;
                    }
                }
                else
                {
                    // The list page is shown at once. DescargarNotificacionesAsync replaces
                    // MainPage again if it finds the tapped notification.
                    MainPage = new pagPrincipal() { Detail = new NavigationPage(new pagNotificaciones(false, false)) };

                    await DescargarNotificacionesAsync(NotificacionID);
                }

                await ActualizacionApp();
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a plain Exception that carries only the original
                // message.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Clears the stored user and password when the app goes to the background, unless
        /// RecordarUsuario is set. Nothing happens when no configuration row exists.
        /// </summary>
        protected override void OnSleep()
        {
            // Handle when your app sleeps
            if (DB.Configuracion.FirstOrDefault() != null)
                if (!DB.Configuracion.FirstOrDefault().RecordarUsuario)
                {
                    clsConfiguracion.tbConfiguracion conf = DB.Configuracion.FirstOrDefault();
                    conf.Usuario = "";
                    conf.Clave = "";

                    DB.Entry(conf).State = DataBase.EntryState.Modify;
                    DB.SaveChanges();
                }
        }
        
        public async System.Threading.Tasks.Task DescargarNotificacionesAsync(string IDNotif)
        {
            NotificacionID = IDNotif;

            // Snapshot taken before the server call. A server notification is added only if its
            // IDTablaWS is absent from it, and each addition is saved at once.
            List<clsNotificacion.tbNotificacion> Notif = App.DB.Notificacion.OrderByDescending(x => x.Fecha).ToList();

            foreach (clsNotificacion.tbNotificacion WSNotif in await App.WSManager.GetNotificacionesAsync())
            {
                if (Notif.Where(x => x.IDTablaWS == WSNotif.IDTablaWS).Count() == 0)
                {
                    App.DB.Notificacion.Add(WSNotif);
                    App.DB.SaveChanges();
                }
            }
            // Reloaded so that the notifications just added can match the requested ID.
            Notif = App.DB.Notificacion.OrderByDescending(x => x.Fecha).ToList();
            foreach (clsNotificacion.tbNotificacion n in Notif.OrderByDescending(x => x.Fecha).ToList())
            {
                // Each match is marked read and drawn in a regular font, then saved. If several
                // match, the last one in newest-first order, the oldest, ends up in notificacion.
                if (n.IDTablaWS == Convert.ToDouble(NotificacionID))
                {
                    EsNotificacion = true;
                    notificacion = n;
                    notificacion.TipoFuente = FontAttributes.None;
                    notificacion.Leido = true;
                    App.DB.Entry(notificacion).State = DataBase.EntryState.Modify;
                    App.DB.SaveChanges();
                }
            }

            // Once EsNotificacion becomes true it is never reset, so later calls open notificacion
            // even when no new match is found.
            if (EsNotificacion)
            {
                var paginaDetalle = new NavigationPage(new pagNotificaciones(false, false))
                {
                    BarBackgroundColor = Color.FromHex(AppColor),
                };

                Application.Current.MainPage = new pagPrincipal() { Detail = paginaDetalle };
                await paginaDetalle.PushAsync(new pagDetalleNotificacion(notificacion));
            }


        }

        public async System.Threading.Tasks.Task ActualizacionApp()
        {
            try
            {
                string newVersion = await Plugin.LatestVersion.CrossLatestVersion.Current.GetLatestVersionNumber(App.AppName);
                string currentVersion = DependencyService.Get<IAppVersionAndBuild>().GetVersionNumber();
                // Any difference between the two versions triggers the prompt, whether the store
                // version is newer or older.
                if (Version.Parse(newVersion).CompareTo(Version.Parse(currentVersion)) != 0)
                {

                    var respuesta = await Application.Current.MainPage.DisplayAlert(AppResources.UpdateTitle, AppResources.UpdateMessage, AppResources.ConfirmBotton, AppResources.CancelBotton);
                    if (respuesta)
                    {
                        switch (Device.RuntimePlatform)
                        {
                            case Device.iOS:
                                DependencyService.Get<IAppVersionAndBuild>().OpenAppStore(App.AppIDStore);
                                break;
                            case Device.Android:
                                // If Google Play services is installed, the market: URI opens the
                                // Play Store app. Otherwise the https Play page opens in whatever
                                // handles web links.
                                bool EsGoogleStore = DependencyService.Get<IEstaInstalada>().IsAppInstalled("com.google.android.gms");
                                if (EsGoogleStore)
                                {
                                    await Xamarin.Essentials.Launcher.OpenAsync(new Uri("market://details?id=" + App.AppName));
                                }
                                else
                                {
                                    await Xamarin.Essentials.Launcher.OpenAsync(new Uri("https://play.google.com/store/apps/details?id=" + App.AppName));
                                }

                                break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        
    }
}
