/*
 * Shows a list of contact rows for one of several companies and turns a tap on a row into an
 * outside action: a call, a map, an email, a web page or a social app. The constructor first
 * writes styles into the page's Resources and sets the header image. It then fills the ListView
 * through one loader, and each loader builds clsContacto rows whose Accion, ValorAccion and
 * TextoMapa decide what OnItemSelected launches, either directly through Launcher or through
 * AbrirMapa. SetStyle and StyleLabel both size text from App.ScreenHeight. OnBackButtonPressed
 * keeps timing state between calls for a double-press exit on Android, using clock and toast
 * services obtained from DependencyService.
 */
using melviNix.Interfaces;
using melviNix.Modelos;
using melviNix.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace melviNix.Paginas
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class pagContacto : ContentPage
    {
        #region Variables
        /// <summary>
        /// Holds the value OnBackButtonPressed returns: true swallows the back press, false lets it
        /// through. On iOS and after an accepted second press it goes back to false.
        /// </summary>
        bool bExit = false;
        /// <summary>
        /// Longest gap allowed between two back presses on Android for the second one to count as
        /// "exit". It must use the same units as ICloseApplication.Intervalo(), which the
        /// comparison in OnBackButtonPressed adds it to.
        /// </summary>
        private static int INTERVALOCERRAR = 2000; // 2 segundos

        public bool x { get; set; }
        /// <summary>
        /// Latest timestamp read from ICloseApplication.Intervalo(). It is only compared with
        /// tiempoPrimerClick, so its units must match INTERVALOCERRAR.
        /// </summary>
        long INTERVALO;
        /// <summary>
        /// Timestamp of the last back press. It starts at 0, so the very first press only shows the
        /// hint unless Intervalo() returns less than INTERVALOCERRAR.
        /// </summary>
        long tiempoPrimerClick = 0;
        /// <summary>
        /// When true, OnBackButtonPressed skips the double-press check and returns bExit unchanged.
        /// </summary>
        bool vieneDeContacto = false;
        #endregion

        /// <summary>
        /// desdeContacto turns off the double-press-to-exit handling. All the resources and styles
        /// this page uses must exist before CargarDatosContactoValroZo builds the rows.
        /// </summary>
        public pagContacto(bool desdeContacto)
        {
            InitializeComponent();

            // Copied once here. Only OnBackButtonPressed reads it and nothing else assigns it, so
            // the back-button mode chosen when the page is built lasts for the page's whole life.
            vieneDeContacto = desdeContacto;
            // Runs after InitializeComponent because it writes into the page's Resources, which
            // the XAML creates there. It runs before the rows are built so that the
            // DynamicResource "frameStyle" already resolves when the ListView first renders.
            SetStyle();

            // Replaces the header image set in XAML with the app-wide background, so the XAML
            // Source only shows when App.FondoContactos is null.
            imgContacto.Source = App.FondoContactos;
            // Opacity is set on the Image element, not on its source, so the value applies to
            // whichever source ends up displayed, including the one declared in XAML.
            imgContacto.Opacity = App.OpacidadContacto;

            // Title is assigned only here, so it reflects the AppResources culture in effect when
            // the page is constructed. A later language change does not retitle a page that is
            // already open; only a newly built page picks it up.
            Title = AppResources.ContactTitle;

            // Only this loader runs here. The other CargarDatosContacto* methods are public and
            // each one replaces ItemsSource with its own list.
            CargarDatosContactoValroZo();
        }

        /// <summary>
        /// Android double-press-to-exit. A press inside INTERVALOCERRAR of the previous one goes
        /// through; any other press shows a toast and is swallowed. Worked example with
        /// INTERVALOCERRAR = 2000: a press at 10000 with tiempoPrimerClick 0 gives 2000 &gt; 10000,
        /// which is false, so it toasts and stores 10000. A press at 11500 gives 12000 &gt; 11500,
        /// which is true, so the app exits. A press at 12500 instead would toast again and restart
        /// the window.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            // All the platform logic sits inside this test. With vieneDeContacto true, INTERVALO
            // and tiempoPrimerClick are never touched and no toast appears. Every assignment to
            // bExit is inside this block, so bExit is still its initial false and every back press
            // goes straight through.
            if (!vieneDeContacto)
            {
                // Platforms other than iOS and Android fall through the switch and return the
                // current bExit.
                switch (Device.RuntimePlatform)
                {
                    case Device.iOS:
                        // iOS has no hardware back button policy to enforce, so the press is never
                        // swallowed.
                        bExit = false;
                        break;
                    case Device.Android:
                        // Needs an ICloseApplication implementation registered with
                        // DependencyService on Android. Only the difference between two readings
                        // matters, so any counter that rises in the same units as INTERVALOCERRAR
                        // works. The absolute value only matters on the very first press, where it
                        // is compared against 0 plus INTERVALOCERRAR.
                        INTERVALO = DependencyService.Get<ICloseApplication>().Intervalo();

                        // Strict comparison: a second press exactly INTERVALOCERRAR after the
                        // first counts as a new first press.
                        if (tiempoPrimerClick + INTERVALOCERRAR > INTERVALO)
                        {
                            // The result of the base call is discarded. Returning bExit = false is
                            // what lets the system handle the press.
                            base.OnBackButtonPressed();

                            bExit = false;
                        }
                        else
                        {
                            // Shows the localized PressExitTitle hint through the IMessage
                            // service, which must be registered for Android. Nothing here waits
                            // for the toast to go away, so a second press while it is still
                            // visible is judged only by the elapsed time.
                            DependencyService.Get<IMessage>().ShortAlert(AppResources.PressExitTitle);

                            // true consumes the press, so the page stays and the user has
                            // INTERVALOCERRAR to press again.
                            bExit = true;
                        }


                        // Reads the clock again instead of reusing INTERVALO, so the window starts
                        // after the toast call. The time is recorded on both branches, so every
                        // press restarts the window.
                        tiempoPrimerClick = DependencyService.Get<ICloseApplication>().Intervalo();
                        break;
                }
            }
            // On Android this is the value just decided and on iOS it is false. On any other
            // platform, or when vieneDeContacto is true, it is whatever bExit last held, which
            // starts as false.
            return bExit;
        }

        #region Métodos propios

        /// <summary>
        /// Only forwards to the base implementation. Layout depends on XAML constraints alone.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
        }
        /// <summary>
        /// Picks the label style and frame style by swapping the entries the keys "labelStyle" and
        /// "frameStyle" point to. DynamicResource bindings then pick up the change without
        /// rebuilding the template.
        /// </summary>
        private void SetStyle()
        {
            //SET LABEL STYLE
            double HeighScreen = App.ScreenHeight;
            // Tablets are checked first, so screen height is ignored on them and they always get
            // the "Tablet" style (FontSize Medium).
            if (Device.Idiom == TargetIdiom.Tablet)
            {
                // These indexers read and write the page's own ResourceDictionary. The keys
                // Tablet, SmallLabel, MediumLabel, LargeLabel, ExtraLargeLabel, frameStyleIOS and
                // frameStyleAndroid must all be defined there, or the lookup on the chosen branch
                // fails when the constructor runs.
                Resources["labelStyle"] = Resources["Tablet"];
            }
            else if (HeighScreen <= 650)
            {
                // Height bands follow the same thresholds as StyleLabel: up to 650 gives 15, up to
                // 850 gives 20, up to 1000 gives 30, and above that 40.
                Resources["labelStyle"] = Resources["SmallLabel"];
            }
            else if (HeighScreen <= 850)
            {
                // Example: a phone with App.ScreenHeight 700 fails the 650 test and lands here.
                // That is the same band in which StyleLabel returns 20, so the style and the row
                // font size agree for phones.
                Resources["labelStyle"] = Resources["MediumLabel"];
            }
            else if (HeighScreen <= 1000)
            {
                // Heights from just above 850 up to 1000 inclusive take this branch, which matches
                // the band where StyleLabel returns 30.
                Resources["labelStyle"] = Resources["LargeLabel"];
            }
            else if (HeighScreen > 1000)
            {
                // For any real height this test is always true once the earlier ones have failed.
                // A NaN height fails every comparison here and above, so no branch runs and
                // labelStyle is left as it was.
                Resources["labelStyle"] = Resources["ExtraLargeLabel"];
            }

            // Only iOS and Android get a frameStyle. On any other platform the DynamicResource
            // stays unresolved and the frame keeps its default look.
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    // iOS frames are fully opaque. Android frames use 0.9 opacity, so the
                    // background image shows through slightly.
                    Resources["frameStyle"] = Resources["frameStyleIOS"];
                    break;
                case Device.Android:
                    // SetStyle is private and called only from the constructor, so both the label
                    // entry and the frame entry are chosen once per page instance. A later change
                    // in screen height or orientation does not re-run either choice.
                    Resources["frameStyle"] = Resources["frameStyleAndroid"];
                    break;
            }
        }

        /// <summary>
        /// Font size for each row's label, bound through FontSizeLabel. It uses the same height
        /// thresholds as SetStyle but has no tablet branch, so tablets also get a size based on
        /// height. Example: App.ScreenHeight 700 gives 20, and 1200 gives 40.
        /// </summary>
        public int StyleLabel()
        {
            // App.ScreenHeight is read on every call, and the loaders call StyleLabel once for
            // each row. A list built after the height changes therefore gets the new size on all
            // of its rows.
            double HeighScreen = App.ScreenHeight;
            // Bounds are inclusive: exactly 650 gives 15 and exactly 850 gives 20.
            if (HeighScreen <= 650)
            {
                return 15;
            }
            else if (HeighScreen <= 850)
            {
                return 20;
            }
            else if (HeighScreen <= 1000)
            {
                // Example: a height of 900 fails the 650 and 850 tests but passes 1000, so it
                // returns 30.
                return 30;
            }
            else
            {
                // Any height above 1000 ends here. So does a NaN height, because every comparison
                // with NaN is false, so it also gives 40.
                return 40;
            }
        }

        /// <summary>
        /// Runs one action per tapped row, picked by clsContacto.Accion. Header rows use
        /// eAccion.Vacio, reach the default branch and are only deselected.
        /// </summary>
        public async void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Setting SelectedItem to null at the end raises this event again with a null item.
            // This return ends that second call.
            if (e.SelectedItem == null)
            {
                return;
            }

            // Direct cast: every item in ItemsSource must be a clsContacto, or this throws
            // InvalidCastException.
            clsContacto ItemContacto = (clsContacto)e.SelectedItem;

            // stAccion holds a URL fragment that the Facebook, LinkedIn and YouTube cases pick in
            // their inner switches. It starts empty, and no other case reads it.
            string stAccion = "";
            // Every case awaits its launch before break, except Mapa. The row stays selected until
            // the launcher call returns. If new Uri or Launcher throws, the method leaves before
            // the deselection at the end and the row stays highlighted.
            switch (ItemContacto.Accion)
            {
                case eAccion.Llamada:
                    // ValorAccion holds the number in international form, for example
                    // "+5493415550001", so the dialer gets "tel:+5493415550001" no matter how
                    // Title formats it.
                    await Launcher.OpenAsync(new Uri(string.Format("tel:{0}", ItemContacto.ValorAccion)));
                    break;
                case eAccion.Mapa:
                    // Not awaited, because AbrirMapa is async void. Deselection below can happen
                    // before the map app opens.
                    AbrirMapa(ItemContacto.ValorAccion, ItemContacto.TextoMapa);
                    break;
                case eAccion.Email:
                    await Launcher.OpenAsync(new Uri(string.Format("mailto:{0}", ItemContacto.ValorAccion)));
                    break;
                case eAccion.URL:
                    // new Uri throws UriFormatException unless ValorAccion is an absolute URI, so
                    // App.SitioWeb must include its scheme.
                    await Launcher.OpenAsync(new Uri(ItemContacto.ValorAccion));
                    break;
                case eAccion.Facebook:
                    // Checked before building the path so one branch can use the app scheme and
                    // the other the web address.
                    var canOpenFb = await Launcher.CanOpenAsync("fb://");

                    switch (ItemContacto.AccionFacebook)
                    {
                        case eAccionFacebook.PageID:
                            stAccion = "page";
                            break;
                        case eAccionFacebook.Group:
                            stAccion = "group";
                            break;
                        case eAccionFacebook.Profile:
                            stAccion = "profile";
                            break;
                    }

                    // canOpenFb was read once before the switch, so this branch and the fragment
                    // choice rely on the same probe. When the fb scheme cannot be opened, the row
                    // falls back to the website.
                    if (canOpenFb)
                    {
                        await Launcher.OpenAsync(new Uri("fb://" + stAccion + "/" + ItemContacto.ValorAccion));
                    }
                    else
                    {
                        await Launcher.OpenAsync(new Uri("https://www.facebook.com/" + ItemContacto.ValorAccion));
                    }
                    break;
                case eAccion.Twitter:
                    // The scheme is probed on each tap, so installing or removing the app while
                    // the page is open changes the branch on the very next tap.
                    if (await Launcher.CanOpenAsync("twitter://"))
                    {
                        // In the app URL ValorAccion is passed as user_id, while the web fallback
                        // puts the same value in the path as a handle. One value has to work for
                        // both forms.
                        await Launcher.OpenAsync(new Uri("twitter://userName?user_id=" + ItemContacto.ValorAccion));
                    }
                    else
                    {
                        await Launcher.OpenAsync(new Uri("https://twitter.com/" + ItemContacto.ValorAccion));
                    }
                    break;
                case eAccion.Skype:
                    if (await Launcher.CanOpenAsync("skype://"))
                    {
                        await Launcher.OpenAsync(new Uri("skype://" + ItemContacto.ValorAccion + "?call"));
                    }
                    else
                    {
                        // Without the app the user only gets this alert. It is awaited, so the row
                        // is deselected only after the user dismisses it.
                        await DisplayAlert(AppResources.AttentionTitle, AppResources.AppInstalledError, AppResources.ConfirmBotton);
                    }
                    break;
                case eAccion.WhatsApp:
                    if (await Launcher.CanOpenAsync("whatsapp://"))
                    {
                        await Launcher.OpenAsync(new Uri(string.Format("whatsapp://send?text={0}&phone={1}", Device.RuntimePlatform == Device.iOS ? "%20" : "", ItemContacto.ValorAccion)));
                    }
                    else
                    {
                        // The same query on the web endpoint, used when the app's scheme can't be
                        // opened.
                        await Launcher.OpenAsync(new Uri(string.Format("https://api.whatsapp.com/send?text={0}&phone={1}", Device.RuntimePlatform == Device.iOS ? "%20" : "", ItemContacto.ValorAccion)));
                    }
                    break;
                case eAccion.Instagram:
                    if (await Launcher.CanOpenAsync("instagram://"))
                    {
                        await Launcher.OpenAsync(new Uri("instagram://user?username=" + ItemContacto.ValorAccion));
                    }
                    else
                    {
                        await Launcher.OpenAsync(new Uri("https://www.instagram.com/" + ItemContacto.ValorAccion));
                    }
                    break;
                case eAccion.LinkedIn:
                    // stAccion is only used by the web fallback. The app URL always uses
                    // "profile?id=" whether the entry is a user or a company.
                    var canOpenLk = await Launcher.CanOpenAsync("linkedin://");

                    // User maps to the in path and Company to the company path. Any other
                    // AccionLinkedIn value leaves stAccion empty.
                    switch (ItemContacto.AccionLinkedIn)
                    {
                        case eAccionLinkedIn.User:
                            stAccion = "in";
                            break;
                        case eAccionLinkedIn.Company:
                            stAccion = "company";
                            break;
                    }

                    if (canOpenLk)
                    {
                        await Launcher.OpenAsync(new Uri("linkedin://profile?id=" + ItemContacto.ValorAccion));
                    }
                    else
                    {
                        await Launcher.OpenAsync(new Uri("https://www.linkedin.com/" + stAccion + "/" + ItemContacto.ValorAccion));
                    }
                    break;
                // No app check here: YouTube always opens the web address, and the OS decides
                // whether the app handles it.
                case eAccion.YouTube:
                    switch (ItemContacto.AccionYouTube)
                    {
                        case eAccionYouTube.User:
                            stAccion = "user/";
                            break;
                        case eAccionYouTube.Watch:
                            stAccion = "watch?v=";
                            break;
                        case eAccionYouTube.Channel:
                            stAccion = "channel/";
                            break;
                    }

                    await Launcher.OpenAsync(new Uri("https://www.youtube.com/" + stAccion + ItemContacto.ValorAccion));
                    break;
                // Header rows with eAccion.Vacio end up here, as does any Accion value that has no
                // case, so such taps only clear the selection.
                default:
                    break;
            }

            // Deselect the item.
            ((ListView)sender).SelectedItem = null;
        }

        /// <summary>
        /// Coordenadas holds "lat, lon" on iOS, while on Android it can hold either coordinates or
        /// a free-text search. TextoMapa sets the pin label, or on Android chooses the URL form.
        /// Platforms other than iOS and Android do nothing.
        /// </summary>
        private async void AbrirMapa(string Coordenadas, string TextoMapa)
        {
            // Both arguments come straight from the tapped row. The caller does not await this
            // async void method, so an exception thrown here never reaches OnItemSelected.
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    var uriIOS = "http://maps.apple.com/?q={1}@{0}";
                    // The comma and space in "lat, lon" are URL-encoded, so "-33.100000,
                    // -60.800000" becomes "-33.100000%2C+-60.800000".
                    var lat = WebUtility.UrlEncode(Coordenadas);
                    string texto;
                    // An empty label falls back to the company name, so the iOS pin always has a
                    // caption.
                    if (string.IsNullOrEmpty(TextoMapa))
                    {
                        // App.NombreEmpresa is encoded like TextoMapa. Spaces become +, commas %2C
                        // and letters such as ó become %C3%B3, while parentheses are left as they
                        // are.
                        texto = WebUtility.UrlEncode(App.NombreEmpresa);
                    }
                    else
                    {
                        texto = WebUtility.UrlEncode(TextoMapa);
                    }
                    // This uses the string overload of Launcher.OpenAsync, so the URL is passed as
                    // text instead of being built with new Uri as in OnItemSelected.
                    await Launcher.OpenAsync(string.Format(uriIOS, lat, texto));
                    break;
                case Device.Android:
                    // An empty TextoMapa selects the geo: form. The 0,0 position only anchors the
                    // query, so the map app searches for the encoded address or coordinates in q.
                    if (string.IsNullOrEmpty(TextoMapa))
                    {
                        // Example: -34.400000, -64.300000 with an empty TextoMapa gives
                        // geo:0,0?q=-34.400000%2C+-64.300000. A free-text address is encoded the
                        // same way, with its spaces turned into +.
                        var uri = string.Format($"geo:0,0?q={WebUtility.UrlEncode(Coordenadas)}");
                        await Launcher.OpenAsync(uri);
                    }
                    else
                    {
                        // Reached only with a non-empty TextoMapa, for example the Los Cóndores
                        // entry, which sets it on Android too. The label goes after the
                        // coordinates in parentheses.
                        var uriAndroid = string.Format($"http://maps.google.com/maps?q=loc:{ WebUtility.UrlEncode(Coordenadas)}" + (string.IsNullOrEmpty(TextoMapa) ? " (" + WebUtility.UrlEncode(App.NombreEmpresa) + ")" : " (" + WebUtility.UrlEncode(TextoMapa) + ")"));
                        await Launcher.OpenAsync(uriAndroid);
                    }
                    break;
                default:
                    // On any other platform the tap does nothing and no message is shown.
                    break;
            }
        }

        /// <summary>
        /// Each loader builds the full list for one company and assigns it once at the end. Rows
        /// show in insertion order, so headers must come before their entries.
        /// </summary>
        public void CargarDatosContactoEvsavik()
        {
            // A fresh list on each call. Nothing from an earlier call is reused; the ListView just
            // receives this new list at the end.
            var ListaContactos = new List<clsContacto>();

            // Section header row. WithIcon 0 collapses the icon column and hides the image, and
            // Vacio makes a tap do nothing. The gradient runs from the end colour to the start
            // colour, the reverse of how App names them.
            ListaContactos.Add(new clsContacto()
            {
                Title = AppResources.ContactArgentina,
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.EndGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            // Contact rows use a flat white frame. The icon is 25 on iOS and 30 elsewhere, and the
            // same value sizes both the image and its column.
            ListaContactos.Add(new clsContacto()
            {
                Title = "(0341) 5550001",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5493415550001",
                FontSizeLabel = StyleLabel()
            });

            // Title is only what the row displays. The dialer gets ValorAccion, which is written
            // with +54 and has no spaces or parentheses, so changing one does not change the
            // other.
            ListaContactos.Add(new clsContacto()
            {
                Title = "(0341) 5550002",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5493415550002",
                FontSizeLabel = StyleLabel()
            });

            // The same number as the previous phone row, but with WhatsApp, so a tap opens a chat
            // instead of the dialer.
            ListaContactos.Add(new clsContacto()
            {
                Title = "(0341) 5550002",
                IconSource = "ic_whatsapp.png",
                Accion = eAccion.WhatsApp,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5493415550002",
                FontSizeLabel = StyleLabel()
            });

            // Per-platform values: iOS gets coordinates plus a label for Apple Maps, while Android
            // gets a text search with an empty TextoMapa, which sends AbrirMapa down the geo:
            // path.
            ListaContactos.Add(new clsContacto()
            {
                Title = "Ruta Ejemplo Km 10, Villa Ejemplo (2000) - Santa Fe, Argentina",
                IconSource = "ic_ubicacion.png",
                Accion = eAccion.Mapa,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                TextoMapa = Device.RuntimePlatform == Device.iOS ? App.NombreEmpresa : "",
                ValorAccion = Device.RuntimePlatform == Device.iOS ? "-33.100000, -60.800000" : "Cereales Ejemplo S.R.L, Ruta Ejemplo, Villa Ejemplo, Santa Fe",
                FontSizeLabel = StyleLabel()
            });

            // Title and action both come from App.EmailEmpresa, so the shown and the mailed
            // address always match.
            ListaContactos.Add(new clsContacto()
            {
                Title = App.EmailEmpresa,
                IconSource = "ic_email.png",
                Accion = eAccion.Email,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = App.EmailEmpresa,
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "Cereales Ejemplo SRL",
                IconSource = "ic_facebook.png",
                Accion = eAccion.Facebook,
                AccionFacebook = Device.RuntimePlatform == Device.iOS ? eAccionFacebook.Profile : eAccionFacebook.PageID,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "100000000000001",
                FontSizeLabel = StyleLabel()
            });

            // ValorAccion drops the @ shown in Title, because both Twitter URLs append the value
            // directly after an equals sign or a slash.
            ListaContactos.Add(new clsContacto()
            {
                Title = "@cerealesejemplo",
                IconSource = "ic_twitter.png",
                Accion = eAccion.Twitter,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "cerealesejemplo",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "@cerealesejemplo",
                IconSource = "ic_instagram.png",
                Accion = eAccion.Instagram,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "cerealesejemplo",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "Cereales Ejemplo SRL",
                IconSource = "ic_linkedin.png",
                Accion = eAccion.LinkedIn,
                AccionLinkedIn = eAccionLinkedIn.Company,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "cereales-ejemplo",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "Cereales Ejemplo SRL",
                IconSource = "ic_youtube.png",
                Accion = eAccion.YouTube,
                AccionYouTube = eAccionYouTube.Channel,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "UC0000000000000000000001",
                FontSizeLabel = StyleLabel()
            });

            // Title is fixed text, while the action opens App.SitioWeb. What the row shows and
            // what it opens are therefore set in two different places and must be kept in step by
            // hand.
            ListaContactos.Add(new clsContacto()
            {
                Title = "www.cerealesejemplo.example",
                IconSource = "ic_web.png",
                Accion = eAccion.URL,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = App.SitioWeb,
                FontSizeLabel = StyleLabel()
            });

            // Assigns a new list instead of changing the old one. List<T> raises no change events,
            // so rows added later would not appear.
            listView.ItemsSource = ListaContactos;
        }

        /// <summary>
        /// Builds this company's list: one header, three phone rows, one WhatsApp row, then map,
        /// email, Facebook, Twitter, Instagram and web rows, in that order.
        /// </summary>
        public void CargarDatosContactoDorsaren()
        {
            var ListaContactos = new List<clsContacto>();

            // Every header row converts App.EndGradientColor and App.StartGradientColor with
            // Color.FromHex, so both must hold hex colour text. Data rows use Color.White directly
            // and need no conversion.
            ListaContactos.Add(new clsContacto()
            {
                Title = AppResources.ContactArgentina,
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.EndGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            // The three phone rows differ only in Title and ValorAccion. Each tap dials its own
            // number through tel:.
            ListaContactos.Add(new clsContacto()
            {
                Title = "(0266) 5550003",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5492665550003",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "(0266) 5550004",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5492665550004",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "(0266) 5550005",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5492665550005",
                FontSizeLabel = StyleLabel()
            });

            // This is a chat-only row. Its number does not appear among the phone rows above, so
            // it cannot also be dialled from this list.
            ListaContactos.Add(new clsContacto()
            {
                Title = "(0266) 5550006",
                IconSource = "ic_whatsapp.png",
                Accion = eAccion.WhatsApp,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5492665550006",
                FontSizeLabel = StyleLabel()
            });

            // No TextoMapa: on iOS the label falls back to App.NombreEmpresa, and on Android the
            // coordinates go into a geo: search.
            ListaContactos.Add(new clsContacto()
            {
                Title = "Avenida Ejemplo 200, Villa Ejemplo (D5700) - San Luis, Argentina ",
                IconSource = "ic_ubicacion.png",
                Accion = eAccion.Mapa,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "-33.300000, -66.300000",
                FontSizeLabel = StyleLabel()
            });

            // Title shows a fixed address while the action mails App.EmailEmpresa, so the two can
            // differ.
            ListaContactos.Add(new clsContacto()
            {
                Title = "contacto@biomuestra.example",
                IconSource = "ic_email.png",
                Accion = eAccion.Email,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = App.EmailEmpresa,
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "Biocombustibles Muestra",
                IconSource = "ic_facebook.png",
                Accion = eAccion.Facebook,
                AccionFacebook = eAccionFacebook.PageID,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "100000000000002",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "@biomuestra",
                IconSource = "ic_twitter.png",
                Accion = eAccion.Twitter,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "biomuestra",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "@biomuestra",
                IconSource = "ic_instagram.png",
                Accion = eAccion.Instagram,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "biomuestra",
                FontSizeLabel = StyleLabel()
            });

            // Every loader's web row uses App.SitioWeb, so all the lists open the same address,
            // whatever their Title shows.
            ListaContactos.Add(new clsContacto()
            {
                Title = "www.biomuestra.example",
                IconSource = "ic_web.png",
                Accion = eAccion.URL,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = App.SitioWeb,
                FontSizeLabel = StyleLabel()
            });

            listView.ItemsSource = ListaContactos;
        }

        /// <summary>
        /// Seven rows: the header, one phone, map, email, Facebook, Instagram and web.
        /// </summary>
        public void CargarDatosContactoIxlelio()
        {
            var ListaContactos = new List<clsContacto>();

            ListaContactos.Add(new clsContacto()
            {
                Title = AppResources.ContactArgentina,
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.EndGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "(03573) 555007",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5493573555007",
                FontSizeLabel = StyleLabel()
            });

            // ValorAccion is chosen per platform when the list is built, with coordinates for iOS
            // and a text search for Android. TextoMapa is not assigned in this row.
            ListaContactos.Add(new clsContacto()
            {
                Title = "Ruta Ejemplo Km 20, Villa Ejemplo (X5000) - Córdoba, Argentina",
                IconSource = "ic_ubicacion.png",
                Accion = eAccion.Mapa,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = Device.RuntimePlatform == Device.iOS ? "-31.600000, -63.300000" : "Granos Modelo SA, Ruta Ejemplo Km 20, Villa Ejemplo, Córdoba",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = App.EmailEmpresa,
                IconSource = "ic_email.png",
                Accion = eAccion.Email,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = App.EmailEmpresa,
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "Granos Modelo SA",
                IconSource = "ic_facebook.png",
                Accion = eAccion.Facebook,
                AccionFacebook = eAccionFacebook.PageID,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "100000000000003",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "@granos.modelo",
                IconSource = "ic_instagram.png",
                Accion = eAccion.Instagram,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "granos.modelo",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "www.granosmodelo.example",
                IconSource = "ic_web.png",
                Accion = eAccion.URL,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = App.SitioWeb,
                FontSizeLabel = StyleLabel()
            });

            listView.ItemsSource = ListaContactos;
        }

        /// <summary>
        /// Headers here mix a localized resource with a place name. The order of the two swaps when
        /// the configured language is "en".
        /// </summary>
        public void CargarDatosContactoCyvora()
        {
            // FirstOrDefault returns null when the Configuracion table is empty, and the
            // LenguajeISO reads below would then throw NullReferenceException.
            var Configuracion = App.DB.Configuracion.FirstOrDefault();
            // Read once and reused by all three localized headers below, so they all see the same
            // language code even if the table changes while the list is being built.
            var ListaContactos = new List<clsContacto>();

            // Example: with LenguajeISO "en" the title is the place name followed by
            // AppResources.ContactArgentina. With "es", "pt" or any other code the resource text
            // comes first.
            ListaContactos.Add(new clsContacto()
            {
                Title = Configuracion.LenguajeISO == "en" ? "DEL CAMPILLO " + AppResources.ContactArgentina : AppResources.ContactArgentina + " DEL CAMPILLO",
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.EndGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            // These three rows use ic_phone_fax.png while the later phone rows in this list use
            // ic_phone.png. Either way the tap is a plain call.
            ListaContactos.Add(new clsContacto()
            {
                Title = "(03583) 555008",
                IconSource = "ic_phone_fax.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5493583555008",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "(03583) 555009",
                IconSource = "ic_phone_fax.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5493583555009",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "(03583) 555010",
                IconSource = "ic_phone_fax.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5493583555010",
                FontSizeLabel = StyleLabel()
            });

            // Android gets an empty TextoMapa and a free-text query, so it uses geo:. iOS gets
            // coordinates with its own label.
            ListaContactos.Add(new clsContacto()
            {
                Title = "Calle Ejemplo 100, Del Campillo (X6271) - Córdoba, Argentina",
                IconSource = "ic_ubicacion.png",
                Accion = eAccion.Mapa,
                TextoMapa = Device.RuntimePlatform == Device.iOS ? "Acopios Demo" : "",
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = Device.RuntimePlatform == Device.iOS ? "-34.300000, -64.400000" : "Acopios Demo, Calle Ejemplo 100, Del Campillo, Córdoba",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = App.EmailEmpresa,
                IconSource = "ic_email.png",
                Accion = eAccion.Email,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = App.EmailEmpresa,
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "Acopios Demo",
                IconSource = "ic_facebook.png",
                Accion = eAccion.Facebook,
                AccionFacebook = Device.RuntimePlatform == Device.iOS ? eAccionFacebook.Profile : eAccionFacebook.PageID,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "100000000000004",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "@acopiosdemo",
                IconSource = "ic_twitter.png",
                Accion = eAccion.Twitter,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "acopiosdemo",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "@acopiosdemo",
                IconSource = "ic_instagram.png",
                Accion = eAccion.Instagram,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "acopiosdemo",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "www.acopiosdemo.example",
                IconSource = "ic_web.png",
                Accion = eAccion.URL,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = App.SitioWeb,
                FontSizeLabel = StyleLabel()
            });

            // Second localized header. It uses ContactArgentina2 instead of ContactArgentina and
            // follows the same rule: English puts the place name first.
            ListaContactos.Add(new clsContacto()
            {
                Title = Configuracion.LenguajeISO == "en" ? "DEL CAMPILLO " + AppResources.ContactArgentina2 : AppResources.ContactArgentina2 + " DEL CAMPILLO",
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.EndGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            // A second map row for the same town. iOS gets slightly different coordinates and its
            // own pin label, and Android gets an empty TextoMapa with a text query, so it goes
            // through geo:.
            ListaContactos.Add(new clsContacto()
            {
                Title = "Ruta Ejemplo (Km 10), Del Campillo (X6271) - Córdoba, Argentina",
                IconSource = "ic_ubicacion.png",
                Accion = eAccion.Mapa,
                TextoMapa = Device.RuntimePlatform == Device.iOS ? "Acopios Demo - Depósito" : "",
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = Device.RuntimePlatform == Device.iOS ? "-34.310000, -64.410000" : "Acopios Demo - Depósito, Del Campillo, Córdoba",
                FontSizeLabel = StyleLabel()
            });

            // Environment.NewLine splits the number and the department onto two lines in the same
            // label. The dialer only gets ValorAccion.
            ListaContactos.Add(new clsContacto()
            {
                Title = "(03583) 555011" + Environment.NewLine + "Contacto Comercial",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5493583555011",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "(03583) 555012" + Environment.NewLine + "Mesa de Negocio",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5493583555012",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "(03583) 555013" + Environment.NewLine + "Logística",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5493583555013",
                FontSizeLabel = StyleLabel()
            });

            // Last of four rows that share the pattern of number, line break and department. Each
            // dials only its own ValorAccion.
            ListaContactos.Add(new clsContacto()
            {
                Title = "(03583) 555014" + Environment.NewLine + "Liquidaciones",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5493583555014",
                FontSizeLabel = StyleLabel()
            });

            // Third localized header. It reuses ContactArgentina2 with a different place name,
            // under the same language rule as the two above.
            ListaContactos.Add(new clsContacto()
            {
                Title = Configuracion.LenguajeISO == "en" ? "NICOLÁS BRUZONE " + AppResources.ContactArgentina2: AppResources.ContactArgentina2 + " NICOLÁS BRUZONE",
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.EndGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "(03583) 555015",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5493583555015",
                FontSizeLabel = StyleLabel()
            });

            // Both platform branches give the same coordinates. With an empty TextoMapa, Android
            // puts them in a geo: search.
            ListaContactos.Add(new clsContacto()
            {
                Title = "Calle Ejemplo 300, Nicolás Bruzone (X6278) - Córdoba, Argentina",
                IconSource = "ic_ubicacion.png",
                Accion = eAccion.Mapa,
                TextoMapa = Device.RuntimePlatform == Device.iOS ? "Planta Nicolás Bruzone" : "",
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = Device.RuntimePlatform == Device.iOS ? "-34.400000, -64.300000" : "-34.400000, -64.300000",
                FontSizeLabel = StyleLabel()
            });

            // A header with no gradient swap relative to the top header: the literal title is not
            // localized.
            ListaContactos.Add(new clsContacto()
            {
                Title = "RÍO CUARTO",
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.EndGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "(0358) 5550016",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5493585550016",
                FontSizeLabel = StyleLabel()
            });

            // From here to the end, each literal town header is followed by exactly one phone row.
            ListaContactos.Add(new clsContacto()
            {
                Title = "JOVITA",
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.EndGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "(03385) 555017",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5493385555017",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "VILLA VALERIA",
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.EndGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "(03583) 555018",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5493583555018",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "HUINCA RENANCÓ",
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.EndGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "(02336) 555019",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5492336555019",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "VILLA HUIDOBRO",
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.EndGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "(02336) 555020",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5492336555020",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "VENADO TUERTO",
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.EndGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            // Example: the Title (03462) 555021 dials +5493462555021. The leading 0 of the area
            // code is dropped and +549 is put in front.
            ListaContactos.Add(new clsContacto()
            {
                Title = "(03462) 555021",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5493462555021",
                FontSizeLabel = StyleLabel()
            });

            listView.ItemsSource = ListaContactos;
        }

        /// <summary>
        /// The second phone row uses a separate icon, "ic_phone2.png". Its action is the same.
        /// </summary>
        public void CargarDatosContactoBelmeTia()
        {
            var ListaContactos = new List<clsContacto>();

            ListaContactos.Add(new clsContacto()
            {
                Title = AppResources.ContactArgentina,
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.EndGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "(0341) 5550022",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5493415550022",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "(0341) 5550023",
                IconSource = "ic_phone2.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5493415550023",
                FontSizeLabel = StyleLabel()
            });

            // iOS gets coordinates labelled with App.NombreEmpresa. Android gets an empty
            // TextoMapa and a free-text search, so AbrirMapa takes its geo: branch.
            ListaContactos.Add(new clsContacto()
            {
                Title = "Calle Ejemplo 400, Villa Ejemplo (2100) - Santa Fe, Argentina",
                IconSource = "ic_ubicacion.png",
                Accion = eAccion.Mapa,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                TextoMapa = Device.RuntimePlatform == Device.iOS ? App.NombreEmpresa : "",
                ValorAccion = Device.RuntimePlatform == Device.iOS ? "-32.800000, -61.100000" : "Insumos Prueba SRL, Calle Ejemplo, Villa Ejemplo, Santa Fe",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "info@insumosprueba.example",
                IconSource = "ic_email.png",
                Accion = eAccion.Email,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = App.EmailEmpresa,
                FontSizeLabel = StyleLabel()
            });
            
            ListaContactos.Add(new clsContacto()
            {
                Title = "Insumos Prueba",
                IconSource = "ic_facebook.png",
                Accion = eAccion.Facebook,
                AccionFacebook = Device.RuntimePlatform == Device.iOS ? eAccionFacebook.Profile : eAccionFacebook.PageID,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "100000000000005",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "www.insumosprueba.example",
                IconSource = "ic_web.png",
                Accion = eAccion.URL,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = App.SitioWeb,
                FontSizeLabel = StyleLabel()
            });

            listView.ItemsSource = ListaContactos;
        }

        /// <summary>
        /// Section titles depend on the configured language. Any code other than "es", "en" or "pt"
        /// leaves them as empty strings, and the header rows still appear.
        /// </summary>
        public void CargarDatosContactoValroZo()
        {
            string TitleAgro = "";
            string TitleVet = "";
            string TitleSup = "";
            // Throws NullReferenceException when Configuracion has no rows, because LenguajeISO is
            // read from the FirstOrDefault result directly.
            switch (App.DB.Configuracion.FirstOrDefault().LenguajeISO)
            {
                // Matching is exact and case-sensitive. A code such as "ES" or "es-AR" matches no
                // case and leaves all three titles empty.
                case "es":
                    TitleAgro = "AGROCEREALES";
                    TitleVet = "AGROVETERINARIA";
                    TitleSup = "SUPERMERCADO";
                    break;
                case "en":
                    TitleAgro = "AGROCEREALS";
                    TitleVet = "AGROVETERINARY";
                    TitleSup = "SUPERMARKET";
                    break;
                // Portuguese reuses SUPERMERCADO, the same word as the Spanish branch.
                case "pt":
                    TitleAgro = "AGROCEREAIS";
                    TitleVet = "AGROVETERINÁRIA";
                    TitleSup = "SUPERMERCADO";
                    break;
            }

            var ListaContactos = new List<clsContacto>();

            // Top-level section header with a reversed gradient. The branch sub-headers below use
            // StartGradientColor for both ends, which gives them a flat fill to set them apart.
            ListaContactos.Add(new clsContacto()
            {
                Title = TitleAgro,
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.EndGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            #region Alcira Gigena

            ListaContactos.Add(new clsContacto()
            {
                Title = "ALCIRA GIGENA",
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.StartGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "(0358) 5550024",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5493585550024",
                FontSizeLabel = StyleLabel()
            });

            // On iOS TextoMapa adds a section word to App.NombreEmpresa, so the pins of different
            // branches of the same company get different labels. Android gets an empty TextoMapa
            // and a text search.
            ListaContactos.Add(new clsContacto()
            {
                Title = "Avenida Ejemplo 100, Alcira Gigena (5813) - Córdoba, Argentina",
                IconSource = "ic_ubicacion.png",
                Accion = eAccion.Mapa,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                TextoMapa = Device.RuntimePlatform == Device.iOS ? App.NombreEmpresa + " Agrocereales" : "",
                ValorAccion = Device.RuntimePlatform == Device.iOS ? "-32.700000, -64.300000" : "Grupo Ficticio Cereales S.A., Alcira, Provincia de Córdoba",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = App.EmailEmpresa,
                IconSource = "ic_email.png",
                Accion = eAccion.Email,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = App.EmailEmpresa,
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "Grupo Ficticio Cereales",
                IconSource = "ic_facebook.png",
                Accion = eAccion.Facebook,
                AccionFacebook = Device.RuntimePlatform == Device.iOS ? eAccionFacebook.Profile : eAccionFacebook.PageID,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "100000000000006",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "@grupoficticio.cereales",
                IconSource = "ic_instagram.png",
                Accion = eAccion.Instagram,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "grupoficticio.cereales",
                FontSizeLabel = StyleLabel()
            });

            // Channel form, like the other YouTube row in this file, but with its own id.
            ListaContactos.Add(new clsContacto()
            {
                Title = "Grupo Ficticio",
                IconSource = "ic_youtube.png",
                Accion = eAccion.YouTube,
                AccionYouTube = eAccionYouTube.Channel,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "UC0000000000000000000002",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "www.grupoficticio.example",
                IconSource = "ic_web.png",
                Accion = eAccion.URL,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = App.SitioWeb,
                FontSizeLabel = StyleLabel()
            });

            #endregion

            #region Elena

            // This branch has only a phone row and a map row before the next branch header.
            ListaContactos.Add(new clsContacto()
            {
                Title = "ELENA",
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.StartGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "(0358) 5550025",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5493585550025",
                FontSizeLabel = StyleLabel()
            });

            // Example on iOS: the pin label is App.NombreEmpresa plus " (Elena)". AbrirMapa
            // encodes it, so the space becomes + and the parentheses stay as they are.
            ListaContactos.Add(new clsContacto()
            {
                Title = "Calle Ejemplo 200, Elena (X5815) - Córdoba, Argentina",
                IconSource = "ic_ubicacion.png",
                Accion = eAccion.Mapa,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                TextoMapa = Device.RuntimePlatform == Device.iOS ? App.NombreEmpresa + " (Elena)" : "",
                ValorAccion = Device.RuntimePlatform == Device.iOS ? "-32.500000, -64.400000" : "Calle Ejemplo 200, Elena, Provincia de Córdoba",
                FontSizeLabel = StyleLabel()
            });

            #endregion

            #region Los Cóndores

            ListaContactos.Add(new clsContacto()
            {
                Title = "LOS CONDORES",
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.StartGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            // Same number as the Elena branch. Both rows dial the same line.
            ListaContactos.Add(new clsContacto()
            {
                Title = "(0358) 5550025",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5493585550025",
                FontSizeLabel = StyleLabel()
            });

            // TextoMapa is set on Android as well, so Android takes the maps URL form with loc:
            // and a label instead of geo:. The Android coordinates differ slightly from the iOS
            // ones.
            ListaContactos.Add(new clsContacto()
            {
                Title = "Calle Ejemplo 300, Los Cóndores (X5823) - Córdoba, Argentina",
                IconSource = "ic_ubicacion.png",
                Accion = eAccion.Mapa,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                TextoMapa = Device.RuntimePlatform == Device.iOS ? App.NombreEmpresa + " (Los Cóndores)" : App.NombreEmpresa + " (Los Cóndores)",
                ValorAccion = Device.RuntimePlatform == Device.iOS ? "-32.300000, -64.200000" : "-32.300100, -64.200100",
                FontSizeLabel = StyleLabel()
            });

            #endregion

            #region Rio Cuarto

            ListaContactos.Add(new clsContacto()
            {
                Title = "RIO CUARTO",
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.StartGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "(0358) 5550026",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5493585550026",
                FontSizeLabel = StyleLabel()
            });

            // On Android the geo: query is a full street address with postcode and province.
            ListaContactos.Add(new clsContacto()
            {
                Title = "Ruta Ejemplo 400, Río Cuarto (X5800) - Córdoba, Argentina",
                IconSource = "ic_ubicacion.png",
                Accion = eAccion.Mapa,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                TextoMapa = Device.RuntimePlatform == Device.iOS ? App.NombreEmpresa + " (Río Cuarto)" : "",
                ValorAccion = Device.RuntimePlatform == Device.iOS ? "-33.000000, -64.300000" : "Ruta Ejemplo 400, X5800 Río Cuarto, Córdoba, Argentina",
                FontSizeLabel = StyleLabel()
            });

            #endregion

            #region Almafuerte

            ListaContactos.Add(new clsContacto()
            {
                Title = "ALMAFUERTE",
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.StartGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "(03571) 1555027",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+549357155027",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "Calle Ejemplo 500, Almafuerte (X5854) - Córdoba, Argentina",
                IconSource = "ic_ubicacion.png",
                Accion = eAccion.Mapa,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                TextoMapa = Device.RuntimePlatform == Device.iOS ? App.NombreEmpresa + " (Almafuerte)" : "",
                ValorAccion = Device.RuntimePlatform == Device.iOS ? "-32.100000, -64.200000" : "Calle Ejemplo 500, Almafuerte, Córdoba, Argentina",
                FontSizeLabel = StyleLabel()
            });

            #endregion

            // Second top-level section. It has the reversed gradient of the first one and the
            // TitleVet text picked by the language switch.
            ListaContactos.Add(new clsContacto()
            {
                Title = TitleVet,
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.EndGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            // Same place name as the first branch header. Each section lists its branches again
            // under its own header.
            ListaContactos.Add(new clsContacto()
            {
                Title = "ALCIRA GIGENA",
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.StartGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            // This section has no plain phone row. Its number is offered only as a WhatsApp chat.
            ListaContactos.Add(new clsContacto()
            {
                Title = "(0358) 5550028",
                IconSource = "ic_whatsapp.png",
                Accion = eAccion.WhatsApp,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5493585550028",
                FontSizeLabel = StyleLabel()
            });

            // The iOS pin label ends in Agroveterinaria, so it differs from the Agrocereales pin
            // for the same town a few rows up.
            ListaContactos.Add(new clsContacto()
            {
                Title = "Bv. Ejemplo 600, Alcira Gigena (5813) - Córdoba, Argentina",
                IconSource = "ic_ubicacion.png",
                Accion = eAccion.Mapa,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                TextoMapa = Device.RuntimePlatform == Device.iOS ? App.NombreEmpresa + " Agroveterinaria" : "",
                ValorAccion = Device.RuntimePlatform == Device.iOS ? "-32.710000, -64.310000" : "Grupo Ficticio Vet, Bv. Ejemplo, Alcira, Provincia de Córdoba",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "Grupo Ficticio Vet",
                IconSource = "ic_facebook.png",
                Accion = eAccion.Facebook,
                AccionFacebook = Device.RuntimePlatform == Device.iOS ? eAccionFacebook.Profile : eAccionFacebook.PageID,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "100000000000007",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "@grupoficticio.vet",
                IconSource = "ic_instagram.png",
                Accion = eAccion.Instagram,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "grupoficticio.vet",
                FontSizeLabel = StyleLabel()
            });

            // Third section, with the same layout as the second: a branch header, then WhatsApp,
            // map, Facebook and Instagram rows.
            ListaContactos.Add(new clsContacto()
            {
                Title = TitleSup,
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.EndGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "ALCIRA GIGENA",
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.StartGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "(0358) 5550029",
                IconSource = "ic_whatsapp.png",
                Accion = eAccion.WhatsApp,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5493585550029",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "Calle Ejemplo 700, Alcira Gigena (5813) - Córdoba, Argentina",
                IconSource = "ic_ubicacion.png",
                Accion = eAccion.Mapa,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                TextoMapa = Device.RuntimePlatform == Device.iOS ? App.NombreEmpresa + " Supermercado" : "",
                ValorAccion = Device.RuntimePlatform == Device.iOS ? "-32.720000, -64.320000" : "Grupo Ficticio Mercado, Alcira, Provincia de Córdoba",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "Grupo Ficticio Mercado",
                IconSource = "ic_facebook.png",
                Accion = eAccion.Facebook,
                AccionFacebook = Device.RuntimePlatform == Device.iOS ? eAccionFacebook.Profile : eAccionFacebook.PageID,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "100000000000008",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "@grupoficticio.mercado",
                IconSource = "ic_instagram.png",
                Accion = eAccion.Instagram,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "grupoficticio.mercado",
                FontSizeLabel = StyleLabel()
            });

            listView.ItemsSource = ListaContactos;
        }

        /// <summary>
        /// Company rows first (email, map, Facebook, Instagram), then four name headers, each
        /// followed by one phone row.
        /// </summary>
        public void CargarDatosContactoSolbeVia()
        {
            var ListaContactos = new List<clsContacto>();

            ListaContactos.Add(new clsContacto()
            {
                Title = AppResources.ContactArgentina,
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.EndGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            // Long addresses shrink the font on phones: more than 30 characters gives 11 on iOS
            // and 15 elsewhere. Tablets always use StyleLabel().
            ListaContactos.Add(new clsContacto()
            {
                Title = App.EmailEmpresa,
                IconSource = "ic_email.png",
                Accion = eAccion.Email,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = App.EmailEmpresa,
                FontSizeLabel = Device.Idiom != TargetIdiom.Tablet && App.EmailEmpresa.Length > 30 ? (Device.RuntimePlatform == Device.iOS ? 11 : 15 ): StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "Ruta Ejemplo Km. 5, Villa Ejemplo – Santiago del Estero, Argentina",
                IconSource = "ic_ubicacion.png",
                Accion = eAccion.Mapa,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                TextoMapa = Device.RuntimePlatform == Device.iOS ? App.NombreEmpresa : "",
                ValorAccion = Device.RuntimePlatform == Device.iOS ? "-28.800000, -62.200000" : "Fitosanitarios Muestra S.R.L., Villa Ejemplo, Santiago del Estero",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "Fitosanitarios Muestra S.A.",
                IconSource = "ic_facebook.png",
                Accion = eAccion.Facebook,
                AccionFacebook = Device.RuntimePlatform == Device.iOS ? eAccionFacebook.Profile : eAccionFacebook.PageID,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "100000000000009",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "@fitosanitariosmuestra",
                IconSource = "ic_instagram.png",
                Accion = eAccion.Instagram,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "fitosanitariosmuestra",
                FontSizeLabel = StyleLabel()
            });

            // A sub-header with a flat fill and no action. Tapping it only clears the selection.
            ListaContactos.Add(new clsContacto()
            {
                Title = "PÉREZ JUAN",
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.StartGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            // Example: a tap opens tel:+5493857555030.
            ListaContactos.Add(new clsContacto()
            {
                Title = "(03857) 555030",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5493857555030",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "GÓMEZ LUIS",
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.StartGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "(03857) 555031",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5493857555031",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "DÍAZ MARCOS",
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.StartGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "(03857) 555032",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5493857555032",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "LÓPEZ ANA",
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.StartGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "(03857) 555033",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5493857555033",
                FontSizeLabel = StyleLabel()
            });

            listView.ItemsSource = ListaContactos;
        }

        /// <summary>
        /// Only the two section titles depend on the language. The top header still comes from
        /// AppResources.ContactArgentina, which follows the resource culture rather than
        /// LenguajeISO.
        /// </summary>
        public void CargarDatosContactoJalnerix()
        {
            string TitleAdmin = "";
            string TitleCom = "";
            // Same language switch as above. An unknown code gives empty section titles, and a
            // missing configuration row throws.
            switch (App.DB.Configuracion.FirstOrDefault().LenguajeISO)
            {
                case "es":
                    TitleAdmin = "ADMINISTRACIÓN";
                    TitleCom = "COMERCIAL";
                    break;
                case "en":
                    TitleAdmin = "ADMINISTRATION";
                    TitleCom = "SALES REPRESENTATIVE";
                    break;
                case "pt":
                    TitleAdmin = "ADMINISTRAÇÃO";
                    TitleCom = "REPRESENTANTE";
                    break;
            }

            var ListaContactos = new List<clsContacto>();

            ListaContactos.Add(new clsContacto()
            {
                Title = AppResources.ContactArgentina,
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.EndGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            // The first contact row is a WhatsApp chat, not a call, so a tap opens WhatsApp or its
            // web endpoint.
            ListaContactos.Add(new clsContacto()
            {
                Title = "(011) 55550034",
                IconSource = "ic_whatsapp.png",
                Accion = eAccion.WhatsApp,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5491155550034",
                FontSizeLabel = StyleLabel()
            });

            // Unlike the SolbeVia and Bunker lists, no length rule applies here, so a long
            // App.EmailEmpresa keeps the StyleLabel() size.
            ListaContactos.Add(new clsContacto()
            {
                Title = App.EmailEmpresa,
                IconSource = "ic_email.png",
                Accion = eAccion.Email,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = App.EmailEmpresa,
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "Acceso Ejemplo 100, 25 de Mayo - Buenos Aires, Argentina",
                IconSource = "ic_ubicacion.png",
                Accion = eAccion.Mapa,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                TextoMapa = Device.RuntimePlatform == Device.iOS ? App.NombreEmpresa : "",
                ValorAccion = Device.RuntimePlatform == Device.iOS ? "-35.400000, -60.100000" : "Campos Ejemplo SRL, Veinticinco de Mayo, Provincia de Buenos Aires",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "@camposejemplo25",
                IconSource = "ic_instagram.png",
                Accion = eAccion.Instagram,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "camposejemplo25",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "www.camposejemplo.example",
                IconSource = "ic_web.png",
                Accion = eAccion.URL,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = App.SitioWeb,
                FontSizeLabel = StyleLabel()
            });

            // Section header with the reversed gradient. The name header that follows uses the
            // flat StartGradientColor fill.
            ListaContactos.Add(new clsContacto()
            {
                Title = TitleAdmin,
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.EndGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "RUIZ PEDRO",
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.StartGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "(02345) 555035",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5492345555035",
                FontSizeLabel = StyleLabel()
            });

            // Title and ValorAccion hold the same fixed address, so this row does not depend on
            // App.EmailEmpresa and no length rule applies to it.
            ListaContactos.Add(new clsContacto()
            {
                Title = "pruiz@camposejemplo.example",
                IconSource = "ic_email.png",
                Accion = eAccion.Email,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "pruiz@camposejemplo.example",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = TitleCom,
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.EndGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "SOSA MARTÍN",
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.StartGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "(011) 55550036",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5491155550036",
                FontSizeLabel = StyleLabel()
            });

            // The length test uses the literal, so the result is fixed: 32 > 25 always picks 14 on
            // iOS or 18 elsewhere on phones.
            ListaContactos.Add(new clsContacto()
            {
                Title = "martinsosa@camposejemplo.example",
                IconSource = "ic_email.png",
                Accion = eAccion.Email,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "martinsosa@camposejemplo.example",
                FontSizeLabel = Device.Idiom != TargetIdiom.Tablet && "martinsosa@camposejemplo.example".Length > 25 ? (Device.RuntimePlatform == Device.iOS ? 14 : 18) : StyleLabel()
            });

            listView.ItemsSource = ListaContactos;
        }

        /// <summary>
        /// Company rows first (email, map, web), then four name headers, each followed by one phone
        /// row.
        /// </summary>
        public void CargarDatosContactoNorbeLor()
        {
            var ListaContactos = new List<clsContacto>();

            ListaContactos.Add(new clsContacto()
            {
                Title = AppResources.ContactArgentina,
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.EndGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            // Threshold 29 here, compared with 30 in the other loaders. An address of exactly 30
            // characters shrinks only in this list.
            ListaContactos.Add(new clsContacto()
            {
                Title = App.EmailEmpresa,
                IconSource = "ic_email.png",
                Accion = eAccion.Email,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = App.EmailEmpresa,
                FontSizeLabel = Device.Idiom != TargetIdiom.Tablet && App.EmailEmpresa.Length > 29 ? (Device.RuntimePlatform == Device.iOS ? 11 : 15) : StyleLabel()
            });

            // The iOS coordinates have no space after the comma, so UrlEncode gives
            // -32.800000%2C-61.400000 with no +.
            ListaContactos.Add(new clsContacto()
            {
                Title = "Calle Ejemplo 800, Villa Ejemplo (S2500) – Santa Fe, Argentina",
                IconSource = "ic_ubicacion.png",
                Accion = eAccion.Mapa,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                TextoMapa = Device.RuntimePlatform == Device.iOS ? App.NombreEmpresa : "",
                ValorAccion = Device.RuntimePlatform == Device.iOS ? "-32.800000,-61.400000" : "Semillas Demo SA, Calle Ejemplo, Villa Ejemplo, Santa Fe",
                FontSizeLabel = StyleLabel()
            });

            // The same shrink rule applied to App.SitioWeb, with the threshold at 30.
            ListaContactos.Add(new clsContacto()
            {
                Title = "www.semillasdemo.example",
                IconSource = "ic_web.png",
                Accion = eAccion.URL,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = App.SitioWeb,
                FontSizeLabel = Device.Idiom != TargetIdiom.Tablet && App.SitioWeb.Length > 30 ? (Device.RuntimePlatform == Device.iOS ? 11 : 15) : StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "CARLOS MÉNDEZ",
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.StartGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            // Example: the Title (03471) 15555037 dials +5493471555037. The 15 shown after the
            // area code is not part of ValorAccion.
            ListaContactos.Add(new clsContacto()
            {
                Title = "(03471) 15555037",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5493471555037",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "JORGE ROMERO",
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.StartGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "(03857) 15555038",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5493857555038",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "DIEGO TORRES",
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.StartGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "(03731) 15555039",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5493731555039",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "RAÚL SUÁREZ",
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.StartGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "(03491) 15555040",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+5493491555040",
                FontSizeLabel = StyleLabel()
            });

            listView.ItemsSource = ListaContactos;
        }

        public void CargarDatosContactoBunker()
        {
            var ListaContactos = new List<clsContacto>();

            ListaContactos.Add(new clsContacto()
            {
                Title = AppResources.ContactArgentina,
                ColorTexto = App.ColorTextoTitulo,
                StartGradientColor = Color.FromHex(App.EndGradientColor),
                EndGradientColor = Color.FromHex(App.StartGradientColor),
                OrientationGradient = App.GradientOrientationFrame,

                Accion = eAccion.Vacio,
                WithIcon = 0,
                FontSizeLabel = StyleLabel()
            });

            // ValorAccion drops the mobile 9 that the other Argentine numbers carry, so this dials
            // a landline-style international number.
            ListaContactos.Add(new clsContacto()
            {
                Title = "(011) 5555 0041",
                IconSource = "ic_phone.png",
                Accion = eAccion.Llamada,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "+541155550041",
                FontSizeLabel = StyleLabel()
            });

            // Same 30-character rule as the SolbeVia list. Example: an App.EmailEmpresa of 31
            // characters gets size 11 on an iPhone and 15 on an Android phone, while a tablet
            // keeps StyleLabel().
            ListaContactos.Add(new clsContacto()
            {
                Title = App.EmailEmpresa,
                IconSource = "ic_email.png",
                Accion = eAccion.Email,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = App.EmailEmpresa,
                FontSizeLabel = Device.Idiom != TargetIdiom.Tablet && App.EmailEmpresa.Length > 30 ? (Device.RuntimePlatform == Device.iOS ? 11 : 15) : StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "Ruta Ejemplo – Km. 10, Villa Ejemplo - Buenos Aires, Argentina",
                IconSource = "ic_ubicacion.png",
                Accion = eAccion.Mapa,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                TextoMapa = Device.RuntimePlatform == Device.iOS ? App.NombreEmpresa : "",
                ValorAccion = Device.RuntimePlatform == Device.iOS ? "-34.300000, -59.000000" : "Alimentos Ejemplo Corp, Villa Ejemplo, Buenos Aires Province",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "Alimentos Ejemplo Corp",
                IconSource = "ic_facebook.png",
                Accion = eAccion.Facebook,
                AccionFacebook = Device.RuntimePlatform == Device.iOS ? eAccionFacebook.Profile : eAccionFacebook.PageID,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "100000000000010",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "@alimentos.ejemplo",
                IconSource = "ic_instagram.png",
                Accion = eAccion.Instagram,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "alimentos.ejemplo",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "Alimentos Ejemplo Corp",
                IconSource = "ic_linkedin.png",
                Accion = eAccion.LinkedIn,
                AccionLinkedIn = eAccionLinkedIn.Company,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = "alimentos-ejemplo",
                FontSizeLabel = StyleLabel()
            });

            ListaContactos.Add(new clsContacto()
            {
                Title = "www.alimentosejemplo.example",
                IconSource = "ic_web.png",
                Accion = eAccion.URL,
                ColorTexto = App.ColorTexto,
                StartGradientColor = Color.White,
                EndGradientColor = Color.White,
                OrientationGradient = App.GradientOrientationFrame,
                WithIcon = Device.RuntimePlatform == Device.iOS ? 25 : 30,
                ValorAccion = App.SitioWeb,
                FontSizeLabel = StyleLabel()
            });

            listView.ItemsSource = ListaContactos;
        }

        #endregion
    }
}
