// Stand-in for the Rg.Plugins.Popup package (not served by the registry): a page shown over the
// current page, with the members this project uses.
using System.Threading.Tasks;
using Rg.Plugins.Popup.Animations;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        public static readonly BindableProperty CloseWhenBackgroundIsClickedProperty = BindableProperty.Create(propertyName: "CloseWhenBackgroundIsClicked", returnType: typeof(bool), declaringType: typeof(PopupPage), defaultValue: true);
        public static readonly BindableProperty AnimationProperty = BindableProperty.Create(propertyName: "Animation", returnType: typeof(ScaleAnimation), declaringType: typeof(PopupPage), defaultValue: null);

        public bool CloseWhenBackgroundIsClicked
        {
            get { return (bool)GetValue(CloseWhenBackgroundIsClickedProperty); }
            set { SetValue(CloseWhenBackgroundIsClickedProperty, value); }
        }

        public ScaleAnimation Animation
        {
            get { return (ScaleAnimation)GetValue(AnimationProperty); }
            set { SetValue(AnimationProperty, value); }
        }

        protected virtual void OnAppearingAnimationBegin() { }
        protected virtual void OnAppearingAnimationEnd() { }
        protected virtual void OnDisappearingAnimationBegin() { }
        protected virtual void OnDisappearingAnimationEnd() { }
        protected virtual Task OnAppearingAnimationBeginAsync() { return Task.CompletedTask; }
        protected virtual Task OnAppearingAnimationEndAsync() { return Task.CompletedTask; }
        protected virtual Task OnDisappearingAnimationBeginAsync() { return Task.CompletedTask; }
        protected virtual Task OnDisappearingAnimationEndAsync() { return Task.CompletedTask; }

        /// <summary>
        /// A tap outside the popup: it closes when CloseWhenBackgroundIsClicked is set.
        /// </summary>
        protected virtual bool OnBackgroundClicked()
        {
            return CloseWhenBackgroundIsClicked;
        }

        /// <summary>
        /// This stub only returns the flag and leaves the page on the stack, whereas the package
        /// removes the page when OnBackgroundClicked returns true.
        /// </summary>
        public bool SendBackgroundClick()
        {
            return OnBackgroundClicked();
        }

        internal async Task Aparecer()
        {
            OnAppearingAnimationBegin();
            await OnAppearingAnimationBeginAsync();
            SendAppearing();
            OnAppearingAnimationEnd();
            await OnAppearingAnimationEndAsync();
        }

        internal async Task Desaparecer()
        {
            OnDisappearingAnimationBegin();
            await OnDisappearingAnimationBeginAsync();
            SendDisappearing();
            OnDisappearingAnimationEnd();
            await OnDisappearingAnimationEndAsync();
        }
    }
}
