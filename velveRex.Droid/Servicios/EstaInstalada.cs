/*
 * Tells the shared code whether a package with the given name is installed on this device.
 */
using Android.Content.PM;
using melviNix.Interfaces;
using velveRex.Droid.Servicios;

[assembly: Xamarin.Forms.Dependency(typeof(EstaInstalada))]
namespace velveRex.Droid.Servicios
{
    public class EstaInstalada : IEstaInstalada
    {
        public bool IsAppInstalled(string packageName)
        {
            try
            {
                Android.App.Application.Context.PackageManager.GetPackageInfo(packageName, PackageInfoFlags.Activities);
                return true;
            }
            catch (PackageManager.NameNotFoundException)
            {
                // An unknown package name throws, and that is taken to mean the package is not
                // installed.
                return false;
            }
        }
    }
}
