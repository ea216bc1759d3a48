// Stand-in for the Rg.Plugins.Popup package: the popup stack, which the device shows on top of
// the app's pages, and the INavigation extensions that push and pop it.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Services
{
    public class PopupNavigation
    {
        public static PopupNavigation Instance { get; } = new PopupNavigation();

        private readonly List<PopupPage> pila = new List<PopupPage>();

        public IReadOnlyList<PopupPage> PopupStack => pila.AsReadOnly();

        /// <summary>
        /// The animate argument is ignored here, unlike the package, which skips the popup's
        /// animation when it is false.
        /// </summary>
        public async Task PushAsync(PopupPage page, bool animate = true)
        {
            page.Parent = Application.Current;
            pila.Add(page);
            await page.Aparecer();
        }

        public async Task PopAsync(bool animate = true)
        {
            if (pila.Count == 0)
                return;
            PopupPage page = pila[pila.Count - 1];
            pila.RemoveAt(pila.Count - 1);
            await page.Desaparecer();
            page.Parent = null;
        }

        public async Task PopAllAsync(bool animate = true)
        {
            while (pila.Any())
                await PopAsync(animate);
        }
    }
}

namespace Rg.Plugins.Popup.Extensions
{
    public static class NavigationExtension
    {
        public static Task PushPopupAsync(this INavigation sender, PopupPage page, bool animate = true)
        {
            return PopupNavigation.Instance.PushAsync(page, animate);
        }

        public static Task PopAllPopupAsync(this INavigation sender, bool animate = true)
        {
            return PopupNavigation.Instance.PopAllAsync(animate);
        }
    }
}
