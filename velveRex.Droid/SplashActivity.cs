/*
 * Launcher activity, shown with a splash theme, that on each resume starts MainActivity from a
 * background task and passes along any extras from its own launching intent; NoHistory keeps it
 * off the back stack.
 */
using Android.App;
using Android.OS;
using AndroidX.AppCompat.App;

namespace velveRex.Droid
{
    [Activity(Theme = "@style/MyTheme.Splash", MainLauncher = true, NoHistory = true, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize,Icon = "@drawable/icono_app_2")]
    public class SplashActivity : AppCompatActivity
    {
        static readonly string TAG = "X:" + typeof(SplashActivity).Name;

        public override void OnCreate(Bundle savedInstanceState, PersistableBundle persistentState)
        {
            base.OnCreate(savedInstanceState, persistentState);
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Runs again on every resume, so each return to this activity starts MainActivity
            // again.
            new System.Threading.Tasks.Task(() => SimulateStartup()).Start();
        }

        void SimulateStartup()
        {

            Android.Content.Intent intent = new Android.Content.Intent(this, typeof(MainActivity));
            // Extras are copied only when the launching intent has them.
            if (this.Intent.Extras != null)
            {
                intent.PutExtras(this.Intent.Extras);
            }
            // SingleTop reuses a MainActivity already at the top of the task rather than stacking
            // a new one.
            intent.SetFlags(Android.Content.ActivityFlags.SingleTop);
            StartActivity(intent);

        }

    }

}
