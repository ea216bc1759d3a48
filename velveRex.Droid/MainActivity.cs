using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using melviNix;
using melviNix.WebService;

namespace velveRex.Droid
{
    [Activity(Label = "ValroZo", Icon = "@drawable/icono_app_2", Theme = "@style/MainTheme", LaunchMode = LaunchMode.SingleTop, ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    // App links: the app's scheme (App.AppScheme), e.g. valrozo://notificacion/?ID=5 (App.BuscarURI
    // reads the id five characters after the last "/").
    [IntentFilter(new[] { Intent.ActionView }, Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable }, DataScheme = "valrozo")]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        App app;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            global::Xamarin.Forms.Forms.Init(this, savedInstanceState);

            // The screen in device-independent units, which the pages use to size their texts.
            App.ScreenHeight = Resources.DisplayMetrics.HeightPixels / Resources.DisplayMetrics.Density;
            App.ScreenWidth = Resources.DisplayMetrics.WidthPixels / Resources.DisplayMetrics.Density;

            App.WSManager = new clsWSManager(new SoapService());

            app = new App(false, false);
            LoadApplication(app);
        }

        /// <summary>
        /// A notification tapped while MainActivity is on top: SplashActivity forwards its data, and
        /// its IDTabla opens that notification.
        /// </summary>
        protected override async void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);

            string idNotificacion = intent.Extras?.GetString("IDTabla");
            if (!string.IsNullOrEmpty(idNotificacion))
                await app.DescargarNotificacionesAsync(idNotificacion);
        }
    }
}
