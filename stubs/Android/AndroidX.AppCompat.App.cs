// Stand-in for AndroidX.AppCompat.App (Xamarin.AndroidX.AppCompat binding): the AppCompat activity.
using Android.App;

namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : Activity
    {
    }
}
