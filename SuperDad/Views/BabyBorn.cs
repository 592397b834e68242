/*
 * Builds the page in code as a centred column: the bound description and two buttons. Both buttons
 * run the view model's PhotoSharingCommand and differ only in their parameter, "sharing" or
 * "skip". The navigation bar is hidden.
 */
using SuperDad.Resources;
using SuperDad.ViewModels;
using Xamarin.Forms;

namespace SuperDad.Views
{
    /// <summary>
    /// Shown once the baby is born: "share" opens photo sharing, "skip" the after-birth dashboard.
    /// </summary>
    public class BabyBorn : ContentPage
    {
        public BabyBorn(BabyBornViewModel viewModel)
        {
            BindingContext = viewModel;
            NavigationPage.SetHasNavigationBar(this, false);

            var description = new Label { FontSize = 24, HorizontalTextAlignment = TextAlignment.Center };
            description.SetBinding(Label.TextProperty, "Description");

            // Since both buttons share one command, the view model must branch on this string to
            // tell sharing from skipping.
            var share = new Button { Text = AppResource.Share, CommandParameter = "sharing" };
            share.SetBinding(Button.CommandProperty, "PhotoSharingCommand");

            var skip = new Button { Text = AppResource.Skip, CommandParameter = "skip" };
            skip.SetBinding(Button.CommandProperty, "PhotoSharingCommand");

            Content = new StackLayout
            {
                Padding = new Thickness(30),
                VerticalOptions = LayoutOptions.Center,
                Children = { description, share, skip }
            };
        }
    }
}
