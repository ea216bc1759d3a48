// Stand-in for Xamarin.Forms' Android platform (Xamarin.Forms.Platform.Android): Forms.Init, the
// FormsAppCompatActivity that hosts the Forms app, the platform services, and the platform that
// shows pages (modal stack, back key, Appearing/Disappearing, web views) on the device's screen.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using AndroidX.AppCompat.App;
using Dispositivo;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms.Internals;

[assembly: Xamarin.Forms.Dependency(typeof(Xamarin.Forms.Platform.Android.ProveedorRecursos))]
[assembly: Xamarin.Forms.Dependency(typeof(Xamarin.Forms.Platform.Android.Deserializador))]

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        public static void Init(Context activity, Bundle bundle)
        {
            Device.PlatformServices = new Platform.Android.ServiciosPlataforma();
            Device.Info = new Platform.Android.InfoDispositivo(activity.Resources.DisplayMetrics);
            // The idiom is always Phone in this stub, unlike Xamarin.Forms, which sets Tablet when
            // the screen's smallest width is large enough.
            Device.SetIdiom(TargetIdiom.Phone);
            // Flow direction is fixed left-to-right here, whereas Xamarin.Forms takes it from the
            // layout direction in the activity's configuration.
            Device.SetFlowDirection(FlowDirection.LeftToRight);
            Ticker.SetDefault(null);
            IsInitialized = true;
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : AppCompatActivity
    {
        private enum EstadoForms
        {
            SinIniciar,
            OnCreate,
            OnStart,
            OnResume,
            OnPause,
            OnStop,
            OnRestart
        }

        private Application aplicacion;
        private EstadoForms anterior = EstadoForms.SinIniciar;
        private EstadoForms actual = EstadoForms.SinIniciar;

        protected FormsAppCompatActivity()
        {
        }

        internal Plataforma Plataforma { get; private set; }

        protected void LoadApplication(Application application)
        {
            aplicacion = application ?? throw new ArgumentNullException(nameof(application));
            Application.SetCurrentApplication(application);
            RevisarEnlace(Intent);
            application.PropertyChanged += AlCambiarAplicacion;
            MostrarPagina(application.MainPage);
        }

        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Application.ClearCurrent();
            await CambiarEstado(EstadoForms.OnCreate);
        }

        protected override async void OnStart()
        {
            base.OnStart();
            await CambiarEstado(EstadoForms.OnStart);
        }

        protected override async void OnRestart()
        {
            base.OnRestart();
            await CambiarEstado(EstadoForms.OnRestart);
        }

        protected override async void OnResume()
        {
            base.OnResume();
            await CambiarEstado(EstadoForms.OnResume);
        }

        protected override async void OnPause()
        {
            base.OnPause();
            await CambiarEstado(EstadoForms.OnPause);
        }

        protected override async void OnStop()
        {
            base.OnStop();
            await CambiarEstado(EstadoForms.OnStop);
        }

        protected override void OnDestroy()
        {
            Plataforma?.SetPage(null);
            base.OnDestroy();
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            RevisarEnlace(intent);
        }

        public override void OnBackPressed()
        {
            if (Plataforma != null && Plataforma.ManejarAtras())
                return;
            base.OnBackPressed();
        }

        private void AlCambiarAplicacion(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "MainPage")
                MostrarPagina(aplicacion.MainPage);
        }

        private void MostrarPagina(Page pagina)
        {
            if (!Forms.IsInitialized)
                throw new InvalidOperationException("Call Forms.Init (Activity, Bundle) before this");
            if (Plataforma == null)
                Plataforma = new Plataforma(aplicacion);
            Plataforma.SetPage(pagina);
        }

        /// <summary>
        /// An app link in the intent (ACTION_VIEW with data) goes to the app.
        /// </summary>
        private void RevisarEnlace(Intent intent)
        {
            if (intent == null || intent.Action != Intent.ActionView || string.IsNullOrWhiteSpace(intent.DataString))
                return;
            aplicacion?.SendOnAppLinkRequestReceived(new Uri(intent.DataString));
        }

        private async Task CambiarEstado(EstadoForms nuevo)
        {
            anterior = actual;
            actual = nuevo;
            if (aplicacion == null)
                return;
            if (anterior == EstadoForms.OnCreate && actual == EstadoForms.OnStart)
                aplicacion.SendStart();
            else if (anterior == EstadoForms.OnStop && actual == EstadoForms.OnRestart)
                aplicacion.SendResume();
            else if (anterior == EstadoForms.OnPause && actual == EstadoForms.OnStop)
                await aplicacion.SendSleepAsync();
        }
    }

    /// <summary>
    /// Shows an activity's Forms pages: the main page and the modal stack over it. It plays the
    /// renderers' part: pages that come on screen get Appearing, pages that leave it Disappearing,
    /// and web views load their source.
    /// </summary>
    internal class Plataforma : INavigation
    {
        private readonly Application aplicacion;
        private readonly List<Page> modales = new List<Page>();
        private List<Page> enPantalla = new List<Page>();
        private readonly HashSet<FlyoutPage> menus = new HashSet<FlyoutPage>();
        private readonly Dictionary<WebView, NavegadorWeb> navegadores = new Dictionary<WebView, NavegadorWeb>();

        public Plataforma(Application aplicacion)
        {
            this.aplicacion = aplicacion;
        }

        public Page Pagina { get; private set; }

        public IReadOnlyList<Page> Modales
        {
            get { return modales; }
        }

        public void SetPage(Page pagina)
        {
            modales.Clear();
            Pagina = pagina;
            if (pagina != null)
                aplicacion.NavigationProxy.Inner = this;
        }

        /// <summary>
        /// The back key: the top popup, else the top modal page or the main page decides.
        /// </summary>
        public bool ManejarAtras()
        {
            IReadOnlyList<PopupPage> popups = PopupNavigation.Instance.PopupStack;
            if (popups.Count > 0)
            {
                if (!popups[popups.Count - 1].SendBackButtonPressed())
                    PopupNavigation.Instance.PopAsync();
                return true;
            }
            Page raiz = modales.Count > 0 ? modales[modales.Count - 1] : Pagina;
            return raiz != null && raiz.SendBackButtonPressed();
        }

        public NavegadorWeb Navegador(WebView webView)
        {
            NavegadorWeb navegador;
            navegadores.TryGetValue(webView, out navegador);
            return navegador;
        }

        /// <summary>
        /// Brings the renderers' side up to date; true when something was sent to the app.
        /// </summary>
        public bool Actualizar()
        {
            bool hubo = false;
            var nuevas = new List<Page>();
            Page arriba = modales.Count > 0 ? modales[modales.Count - 1] : Pagina;
            if (arriba != null)
                AgregarEnPantalla(arriba, nuevas);

            foreach (Page p in Enumerable.Reverse(enPantalla).Where(p => !nuevas.Contains(p)).ToList())
            {
                enPantalla.Remove(p);
                p.SendDisappearing();
                hubo = true;
            }
            foreach (Page p in nuevas.Where(p => !enPantalla.Contains(p)).ToList())
            {
                enPantalla.Add(p);
                p.SendAppearing();
                hubo = true;
            }
            // A page with a renderer is platform-enabled: its pending alerts go out then.
            foreach (Page p in nuevas.Concat(PopupNavigation.Instance.PopupStack))
            {
                if (!((IVisualElementController)p).IsPlatformEnabled)
                {
                    ((IVisualElementController)p).IsPlatformEnabled = true;
                    hubo = true;
                }
            }
            foreach (Page p in nuevas)
            {
                FlyoutPage menu = p as FlyoutPage;
                if (menu != null && menus.Add(menu))
                    menu.BackButtonPressed += AlAtrasEnMenu;
                foreach (WebView web in Arbol.Descendientes(p).OfType<WebView>())
                {
                    if (!navegadores.ContainsKey(web))
                    {
                        navegadores[web] = new NavegadorWeb(web);
                        hubo = true;
                    }
                }
            }
            return hubo;
        }

        private static void AgregarEnPantalla(Page p, List<Page> lista)
        {
            lista.Add(p);
            if (p is FlyoutPage menu)
            {
                AgregarEnPantalla(menu.Flyout, lista);
                AgregarEnPantalla(menu.Detail, lista);
            }
            else if (p is NavigationPage nav && nav.CurrentPage != null)
                AgregarEnPantalla(nav.CurrentPage, lista);
            else if (p is TabbedPage tabs && tabs.CurrentPage != null)
                AgregarEnPantalla(tabs.CurrentPage, lista);
        }

        /// <summary>
        /// As the drawer does on a phone: the back key closes an open side menu.
        /// </summary>
        private void AlAtrasEnMenu(object sender, BackButtonPressedEventArgs e)
        {
            FlyoutPage menu = (FlyoutPage)sender;
            if (menu.IsPresented)
            {
                ((IElementController)menu).SetValueFromRenderer(FlyoutPage.IsPresentedProperty, false);
                e.Handled = true;
            }
        }

        IReadOnlyList<Page> INavigation.ModalStack
        {
            get { return modales.ToList(); }
        }

        IReadOnlyList<Page> INavigation.NavigationStack
        {
            get { return new List<Page>(); }
        }

        Task INavigation.PushModalAsync(Page modal)
        {
            return ((INavigation)this).PushModalAsync(modal, true);
        }

        /// <summary>
        /// In this stub a pushed modal is only added to the list, and the task completes at once;
        /// Appearing and platform enabling come later through Actualizar. Xamarin.Forms instead
        /// presents the page itself and completes after its animation.
        /// </summary>
        Task INavigation.PushModalAsync(Page modal, bool animated)
        {
            modales.Add(modal);
            return Task.CompletedTask;
        }

        Task<Page> INavigation.PopModalAsync()
        {
            return ((INavigation)this).PopModalAsync(true);
        }

        Task<Page> INavigation.PopModalAsync(bool animated)
        {
            Page modal = modales[modales.Count - 1];
            modales.RemoveAt(modales.Count - 1);
            // The page leaves the stack at once; the pop completes after its animation, as on a phone.
            var fin = new TaskCompletionSource<Page>();
            Device.BeginInvokeOnMainThread(() => fin.SetResult(modal));
            return fin.Task;
        }

        Task INavigation.PushAsync(Page page)
        {
            return ((INavigation)this).PushAsync(page, true);
        }

        Task INavigation.PushAsync(Page page, bool animated)
        {
            throw new InvalidOperationException("PushAsync is not supported globally on Android, please use a NavigationPage.");
        }

        Task<Page> INavigation.PopAsync()
        {
            return ((INavigation)this).PopAsync(true);
        }

        Task<Page> INavigation.PopAsync(bool animated)
        {
            throw new InvalidOperationException("PopAsync is not supported globally on Android, please use a NavigationPage.");
        }

        Task INavigation.PopToRootAsync()
        {
            return ((INavigation)this).PopToRootAsync(true);
        }

        Task INavigation.PopToRootAsync(bool animated)
        {
            throw new InvalidOperationException("PopToRootAsync is not supported globally on Android, please use a NavigationPage.");
        }

        void INavigation.InsertPageBefore(Page page, Page before)
        {
            throw new InvalidOperationException("InsertPageBefore is not supported globally on Android, please use a NavigationPage.");
        }

        void INavigation.RemovePage(Page page)
        {
            throw new InvalidOperationException("RemovePage is not supported globally on Android, please use a NavigationPage.");
        }
    }

    /// <summary>
    /// The phone's web view behind a Forms WebView: it loads the source, raises Navigating and
    /// Navigated, and keeps the history that CanGoBack and GoBack use. It shows addresses; it
    /// fetches no pages.
    /// </summary>
    internal class NavegadorWeb
    {
        private readonly WebView web;
        private readonly List<string> historial = new List<string>();
        private int indice = -1;
        private bool ignorarFuente;

        public NavegadorWeb(WebView web)
        {
            this.web = web;
            web.PropertyChanged += AlCambiarPropiedad;
            IWebViewController controlador = web;
            controlador.GoBackRequested += (s, e) => Mover(-1, WebNavigationEvent.Back);
            controlador.GoForwardRequested += (s, e) => Mover(1, WebNavigationEvent.Forward);
            controlador.ReloadRequested += (s, e) => Cargar(Direccion, WebNavigationEvent.Refresh, false);
            controlador.EvalRequested += (s, e) => { };
            // No script runs in this stub: each EvaluateJavaScriptAsync call gets null, and Eval
            // requests are dropped. Xamarin.Forms runs the script in the Android web view and
            // returns its result.
            controlador.EvaluateJavaScriptRequested += script => Task.FromResult<string>(null);
            CargarFuente();
        }

        public string Direccion
        {
            get { return indice < 0 ? null : historial[indice]; }
        }

        public string Html { get; private set; }

        /// <summary>
        /// The user follows a link to the address.
        /// </summary>
        public void Navegar(string url)
        {
            Cargar(url, WebNavigationEvent.NewPage, true);
        }

        private void AlCambiarPropiedad(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == WebView.SourceProperty.PropertyName && !ignorarFuente)
                CargarFuente();
        }

        private void CargarFuente()
        {
            if (web.Source is UrlWebViewSource url && !string.IsNullOrEmpty(url.Url))
                Device.BeginInvokeOnMainThread(() => Cargar(url.Url, WebNavigationEvent.NewPage, true));
            else if (web.Source is HtmlWebViewSource html)
                Html = html.Html;
        }

        private void Mover(int paso, WebNavigationEvent evento)
        {
            int destino = indice + paso;
            if (destino < 0 || destino >= historial.Count)
                return;
            if (!Avisar(historial[destino], evento))
                return;
            indice = destino;
            Terminar(evento);
        }

        private void Cargar(string url, WebNavigationEvent evento, bool nueva)
        {
            if (url == null || !Avisar(url, evento))
                return;
            if (nueva)
            {
                historial.RemoveRange(indice + 1, historial.Count - indice - 1);
                historial.Add(url);
                indice = historial.Count - 1;
            }
            Terminar(evento);
        }

        private bool Avisar(string url, WebNavigationEvent evento)
        {
            var args = new WebNavigatingEventArgs(evento, new UrlWebViewSource { Url = url }, url);
            ((IWebViewController)web).SendNavigating(args);
            return !args.Cancel;
        }

        private void Terminar(WebNavigationEvent evento)
        {
            Html = null;
            var fuente = new UrlWebViewSource { Url = Direccion };
            ignorarFuente = true;
            ((IElementController)web).SetValueFromRenderer(WebView.SourceProperty, fuente);
            ignorarFuente = false;
            IWebViewController controlador = web;
            controlador.CanGoBack = indice > 0;
            controlador.CanGoForward = indice < historial.Count - 1;
            controlador.SendNavigated(new WebNavigatedEventArgs(evento, fuente, Direccion, WebNavigationResult.Success));
        }
    }

    internal class ServiciosPlataforma : IPlatformServices
    {
        public bool IsInvokeRequired
        {
            get { return !Sistema.Actual.Bucle.EsHiloPrincipal; }
        }

        public string RuntimePlatform
        {
            get { return Device.Android; }
        }

        public OSAppTheme RequestedTheme
        {
            // Always Light in this stub; Xamarin.Forms reads night mode from the device's UI
            // configuration.
            get { return OSAppTheme.Light; }
        }

        public void BeginInvokeOnMainThread(Action action)
        {
            Sistema.Actual.Bucle.Publicar(action);
        }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Sistema.Actual.Bucle.Temporizar(interval, callback);
        }

        public Ticker CreateTicker()
        {
            return new TickerDispositivo();
        }

        public Assembly[] GetAssemblies()
        {
            return AppDomain.CurrentDomain.GetAssemblies();
        }

        public string GetHash(string input)
        {
            return GetMD5Hash(input);
        }

        public string GetMD5Hash(string input)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(input));
                return string.Concat(hash.Select(b => b.ToString("x2")));
            }
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro:
                    return 10;
                case NamedSize.Small:
                    return 14;
                case NamedSize.Medium:
                    return 17;
                case NamedSize.Large:
                    return 22;
                case NamedSize.Body:
                    return 16;
                case NamedSize.Caption:
                    return 12;
                case NamedSize.Header:
                    return 96;
                case NamedSize.Subtitle:
                    return 16;
                case NamedSize.Title:
                    return 24;
                default:
                    return 14;
            }
        }

        public Color GetNamedColor(string name)
        {
            return Color.Default;
        }

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            // Xamarin.Forms downloads the stream here for UriImageSource; this stub always throws,
            // so remote images cannot load.
            throw new NotSupportedException("The device loads no remote images.");
        }

        public IIsolatedStorageFile GetUserStoreForApplication()
        {
            // Xamarin.Forms returns the app's isolated storage here; this stub always throws.
            throw new NotSupportedException("The device has no isolated storage.");
        }

        public void OpenUriAction(Uri uri)
        {
            Sistema.Actual.Lanzador.Abrir(uri);
        }

        public void QuitApplication()
        {
            Sistema.Actual.Actividades.TerminarTodas();
        }

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            // Xamarin.Forms measures the native Android view; this stub reports a zero size for
            // every view and constraint.
            return new SizeRequest(Size.Zero);
        }
    }

    internal class InfoDispositivo : DeviceInfo
    {
        private readonly global::Android.Util.DisplayMetrics metricas;

        public InfoDispositivo(global::Android.Util.DisplayMetrics metricas)
        {
            this.metricas = metricas;
            // The orientation stays Portrait for the life of the object, while Xamarin.Forms
            // updates it when the device's configuration changes.
            CurrentOrientation = DeviceOrientation.Portrait;
        }

        public override Size PixelScreenSize
        {
            get { return new Size(metricas.WidthPixels, metricas.HeightPixels); }
        }

        public override Size ScaledScreenSize
        {
            get { return new Size(metricas.WidthPixels / metricas.Density, metricas.HeightPixels / metricas.Density); }
        }

        public override double ScalingFactor
        {
            get { return metricas.Density; }
        }
    }

    /// <summary>
    /// Animations tick on the device's main loop, about sixty times a second.
    /// </summary>
    internal class TickerDispositivo : Ticker
    {
        private bool activo;

        protected override void EnableTimer()
        {
            if (activo)
                return;
            activo = true;
            Sistema.Actual.Bucle.Temporizar(TimeSpan.FromMilliseconds(16), () =>
            {
                if (activo)
                    SendSignals();
                return activo;
            });
        }

        protected override void DisableTimer()
        {
            activo = false;
        }
    }

    public class ProveedorRecursos : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            // Empty in this stub, so the Device.Styles keys that Xamarin.Forms supplies on
            // Android, such as TitleStyle, are not defined.
            return new ResourceDictionary();
        }
    }

    /// <summary>
    /// Application.Properties: kept for the process only.
    /// </summary>
    public class Deserializador : IDeserializer
    {
        /// <summary>
        /// Xamarin.Forms saves Application.Properties to a file in isolated storage, where they
        /// outlive the process. This static dictionary is shared by every instance, and each save
        /// replaces it with a copy.
        /// </summary>
        private static IDictionary<string, object> propiedades = new Dictionary<string, object>();

        public Task<IDictionary<string, object>> DeserializePropertiesAsync()
        {
            return Task.FromResult<IDictionary<string, object>>(new Dictionary<string, object>(propiedades));
        }

        public Task SerializePropertiesAsync(IDictionary<string, object> properties)
        {
            propiedades = new Dictionary<string, object>(properties);
            return Task.CompletedTask;
        }
    }
}
