using Android.Webkit;
using melviNix.Interfaces;
using velveRex.Droid.Servicios;

[assembly: Xamarin.Forms.Dependency(typeof(Sesion))]
namespace velveRex.Droid.Servicios
{
    public class Sesion : ISesion
    {
        /// <summary>
        /// The web views' session ends with their cookies.
        /// </summary>
        public void CerrarSesion()
        {
            CookieManager.Instance.RemoveAllCookies(null);
            CookieManager.Instance.Flush();
        }
    }
}
