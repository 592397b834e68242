using FFImageLoading.Forms;
using Microsoft.AppCenter.Crashes;
using SuperDad.Controls;
using SuperDad.Schema;
using SuperDad.Configurations;
using SuperDad.Extensions;
using SuperDad.ViewModels;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SuperDad.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ArticlePage : ContentPage
    {
        ArticleViewModel _viewModel;
        /// <summary>
        /// Last HTML text read from a resource, kept so WebView_Navigated can assign it again;
        /// stays empty if no resource name matches.
        /// </summary>
        string htmlContent = "";

        public ArticlePage(ArticleViewModel viewModel)
        {
            _viewModel = viewModel;
            BindingContext = _viewModel;
            NavigationPage.SetHasNavigationBar(this, false);
            InitializeComponent();

            // Tablets get 550; phones and every other idiom get 250.
            if (Device.Idiom == TargetIdiom.Tablet)
            {
                _viewModel.TitleImageHeight = 550;
            }
            else
            {
                _viewModel.TitleImageHeight = 250;
            }
            FillContent();
        }

        private void FillContent()
        {
            try
            {
                var contentData = ConfigurationDatabase.Instance.GetContentByKey(SessionManager.Instance.ContentKey);
                // Language is chosen by substring match on the enum name, so any AppLanguage
                // containing "italian" uses the Italian heading; all others, Spanish included, use
                // the default heading.
                _viewModel.Heading = App.AppLanguage.Contains(SupportedLanguage.italian.ToString()) ? contentData.HeadingItalian : contentData.Heading;

                var subHeadingData = ConfigurationDatabase.Instance.GetContentSubHeadingById(SessionManager.Instance.SubHeadingId);
                _viewModel.SubHeading = App.AppLanguage.Contains(SupportedLanguage.italian.ToString()) ? subHeadingData.SubHeadingItalian : subHeadingData.SubHeading;

                _viewModel.ArticleMainImage = subHeadingData.ImageUrl;

                var articleData = ConfigurationDatabase.Instance.GetArticleBySubHeadingId(SessionManager.Instance.SubHeadingId);
                if (articleData != null)
                {
                    string htmlName;

                    // Example: HtmlFileName "intro" with a Spanish language gives "intro_ES", so
                    // the search looks for "SuperDad.HTML.intro_ES.html".
                    if (App.AppLanguage.Contains(SupportedLanguage.italian.ToString()))
                    {
                        htmlName = articleData.HtmlFileName + "_IT";
                    }
                    else if (App.AppLanguage.Contains(SupportedLanguage.spanish.ToString()))
                    {
                        htmlName = articleData.HtmlFileName + "_ES";
                    }
                    else
                    {
                        htmlName = articleData.HtmlFileName;
                    }

                    var htmlFile = string.Format("SuperDad.HTML.{0}.html", htmlName);
                    var assembly = typeof(ArticlePage).GetTypeInfo().Assembly;

                    foreach (var res in assembly.GetManifestResourceNames())
                    {
                        if (!string.IsNullOrEmpty(res))
                        {
                            // Case-insensitive containment: any resource whose name contains the
                            // target matches. If several match, each overwrites htmlContent and
                            // the last one wins. If none match, HtmlContent is left as it was.
                            if (res.Trim().ToLower().Contains(htmlFile.Trim().ToLower()))
                            {
                                using (var reader = new StreamReader(assembly.GetManifestResourceStream(res)))

                                {
                                    htmlContent = reader.ReadToEnd();
                                }
                                _viewModel.HtmlContent = htmlContent;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure partway, for example a missing content row, leaves the fields already
                // set before it on the view model.
                Crashes.TrackError(ex);
                CustomAnalytics.CustomExceptionLog("FillContent", ex);
            }
        }

        void ImageButton_Clicked(object sender, EventArgs e)
        {
            Application.Current.MainPage.Navigation.PopAsync();
        }

        void OpenVideoUrl_Clicked(object sender, System.EventArgs e)
        {
            Device.OpenUri(new Uri(_viewModel.VideoUrl));
        }
                
        protected async override void OnAppearing()
        {
            base.OnAppearing();
        }

        protected async override void OnDisappearing()
        {
            base.OnDisappearing();
        }

        void LinkView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing SelectedItem below fires ItemSelected again with a null item; this guard
            // ends that second call.
            if (((ListView)sender).SelectedItem == null) return;
            Device.OpenUri(new Uri((string)e.SelectedItem));
            ((ListView)sender).SelectedItem = null;
        }

        void WebView_Navigated(object sender, WebNavigatedEventArgs e)
        {
            try
            {
                if (e.Result.Equals(WebNavigationResult.Success))
                {
                    // The re-push below loads the page again, so it is done once only; otherwise
                    // every load would start the next one.
                    ((WebView)sender).Navigated -= WebView_Navigated;
                    // Clearing first makes the following assignment differ from the current value,
                    // even though the same HTML is put back.
                    _viewModel.HtmlContent = "";
                    _viewModel.HtmlContent = htmlContent;
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        void WebView_Navigating(object sender, WebNavigatingEventArgs args)
        {
            try
            {
                if (args.Url.StartsWith("file://"))
                {
                    return;
                }

                args.Cancel = true;
                Device.OpenUri(new Uri(args.Url));
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }
    }
}
