using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace SuperDad.Views.PopUp
{
    /// <summary>
    /// A busy indicator laid over the page while a photo loads.
    /// </summary>
    public class LoadingPopupPage : PopupPage
    {
        public LoadingPopupPage()
        {
            Content = new ActivityIndicator { IsRunning = true, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
        }
    }
}
