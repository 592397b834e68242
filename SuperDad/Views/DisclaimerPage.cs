/*
 * Builds the disclaimer page in code: the localized title, and a scrollable, padded label holding
 * the localized disclaimer text, with the view model set as binding context.
 */
using SuperDad.Resources;
using SuperDad.ViewModels;
using Xamarin.Forms;

namespace SuperDad.Views
{
    /// <summary>
    /// The disclaimer, opened from the dashboards' toolbar.
    /// </summary>
    public class DisclaimerPage : ContentPage
    {
        public DisclaimerPage(DisclaimerViewModel viewModel)
        {
            BindingContext = viewModel;
            Title = AppResource.Disclaimer;
            Content = new ScrollView
            {
                Content = new Label { Text = AppResource.DisclaimerText, Margin = new Thickness(20) }
            };
        }
    }
}
