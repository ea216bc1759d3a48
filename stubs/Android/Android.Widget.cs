// Stand-in for Android's Android.Widget (Toast) and Android.Webkit (CookieManager) (Xamarin.Android
// binding). The device shows the Toasts on its screen.
using Android.Content;
using Dispositivo;

namespace Android.Widget
{
    public enum ToastLength
    {
        Short = 0,
        Long = 1
    }

    public class Toast
    {
        private readonly string texto;

        private Toast(string texto)
        {
            this.texto = texto;
        }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast(text);
        }

        public void Show()
        {
            Sistema.Actual.MostrarToast(texto);
        }
    }
}

namespace Android.Webkit
{
    public interface IValueCallback
    {
        void OnReceiveValue(object value);
    }

    /// <summary>
    /// The cookies of the app's web views. The device's web view loads no pages, so it keeps none.
    /// </summary>
    public class CookieManager
    {
        private static readonly CookieManager instancia = new CookieManager();

        public static CookieManager Instance
        {
            get { return instancia; }
        }

        public void RemoveAllCookies(IValueCallback callback)
        {
            callback?.OnReceiveValue(false);
        }

        public void Flush()
        {
        }
    }
}
