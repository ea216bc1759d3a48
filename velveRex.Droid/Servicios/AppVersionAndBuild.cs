using Android.Content;
using Android.Content.PM;
using melviNix.Interfaces;
using velveRex.Droid.Servicios;

[assembly: Xamarin.Forms.Dependency(typeof(AppVersionAndBuild))]
namespace velveRex.Droid.Servicios
{
    public class AppVersionAndBuild : IAppVersionAndBuild
    {
        /// <summary>
        /// The installed package's versionName, from the manifest.
        /// </summary>
        public string GetVersionNumber()
        {
            Context context = Android.App.Application.Context;
            PackageInfo info = context.PackageManager.GetPackageInfo(context.PackageName, 0);
            return info.VersionName;
        }

        /// <summary>
        /// The app's page in the store app, or on the store's web site when there is no store app.
        /// </summary>
        public void OpenAppStore(string appId)
        {
            Context context = Android.App.Application.Context;
            try
            {
                Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=" + appId));
                intent.AddFlags(ActivityFlags.NewTask);
                context.StartActivity(intent);
            }
            catch (ActivityNotFoundException)
            {
                Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=" + appId));
                intent.AddFlags(ActivityFlags.NewTask);
                context.StartActivity(intent);
            }
        }
    }
}
