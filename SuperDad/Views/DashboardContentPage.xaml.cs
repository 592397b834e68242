/*
 * Shows one content section and lets the user open its articles or the timeline. The constructor
 * binds the given view model, sizes the title image by device type, and loads the heading, image
 * and sub-headings from the configuration database using the session's content key. Italian text
 * is chosen when the app language contains the Italian language name. Tap and button handlers then
 * navigate onward or back, and failures in the constructor and tap handler are reported to App
 * Center instead of being thrown.
 */
using System;
using SuperDad.Configurations;
using SuperDad.Schema;
using SuperDad.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.PancakeView;
using Xamarin.Forms.Xaml;
using System.Collections.Generic;
using SuperDad.Effects;
using System.Collections.ObjectModel;
using SuperDad.Services;
using SuperDad.Models;

namespace SuperDad.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DashboardContentPage : ContentPage
    {
        ContentViewModel _viewModel = null;
        public DashboardContentPage(ContentViewModel viewModel)
        {
            _viewModel = viewModel;
            BindingContext = _viewModel;
            NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();

            try
            {
                if (Device.Idiom == TargetIdiom.Tablet)
                {
                    _viewModel.TitleImageHeight = 550;
                }
                else
                {
                    _viewModel.TitleImageHeight = 250;
                }

                // Get data from content database. Heading
                ContentHeading contentHeading = ConfigurationDatabase.Instance.GetContentByKey(SessionManager.Instance.ContentKey);

                _viewModel.Heading = App.AppLanguage.Contains(SupportedLanguage.italian.ToString()) ? contentHeading.HeadingItalian : contentHeading.Heading;
                _viewModel.HeadingImage = contentHeading.HeadingImage;

                // Get data from content database. Sub-headings
                List<ContentSubHeading> subHeadings = ConfigurationDatabase.Instance.GetContentSubHeadingsByContentId(contentHeading.Id);
               
                // Add items to collection view.
                if(_viewModel.ListSubHeadings.Count ==0)
                {
                    // Filling only an empty list keeps a reused view model from getting its
                    // sub-headings added twice.
                    _viewModel.ListSubHeadings.Clear();
                    foreach (ContentSubHeading item in subHeadings)
                    {
                        // Writes the chosen language's text back into SubHeading on the loaded
                        // item, so the bound field shows it.
                        item.SubHeading = App.AppLanguage.Contains(SupportedLanguage.italian.ToString()) ? item.SubHeadingItalian : item.SubHeading;
                        _viewModel.ListSubHeadings.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                // The page still opens, showing whatever fields were set before the failure.
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);

            }
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
        }

        protected override async void OnDisappearing()
        {
            base.OnDisappearing();
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            try
            {
                var listTimeline = new ObservableCollection<TimeLineModel>(
                    TimeLineService.GetTimeLineData());
                // Cards are told apart by ClassId, and the timeline card skips the sub-heading
                // step.
                if(((PancakeView)sender).ClassId == "Timeline")
                {
                    Navigation.PushAsync(new TimeLinePage(new TimeLineViewModel(listTimeline)));
                    return;
                }
                // Set subheadingId Global access in all pages.
                SessionManager.Instance.SubHeadingId = ((PancakeView)sender).TabIndex;
                Navigation.PushAsync(new ArticlePage(new ArticleViewModel()));
            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);

            }
        }

        private void ImageButton_Clicked(object sender, EventArgs e)
        {
            // Pops through the application's main page rather than this page's own Navigation
            // property.
            Application.Current.MainPage.Navigation.PopAsync();
        }
    }
}
