using Microsoft.AppCenter.Crashes;
using System;
using System.IO;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SuperDad.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContractionReference : ContentPage
    {
        private ViewModels.ContractionRefViewModel _viewModel;
        /// <summary>
        /// Keeps the loaded HTML so WebView_Navigated can reassign it after clearing the view
        /// model's copy.
        /// </summary>
        private string htmlContent = "";
        public ContractionReference(ViewModels.ContractionRefViewModel viewModel)
        {            

            _viewModel = viewModel;            
            BindingContext = _viewModel;
            InitializeComponent();

            FillContent();
        }

        private void FillContent()
        {
            try
            {
                string file = "ContractionRef";

                string htmlName = App.AppLanguage.Contains(SupportedLanguage.italian.ToString()) ? file + "_IT" :
                   file;

                // Italian is tested before Spanish, and anything else falls back to the base name;
                // for an Italian language string the resource searched for is
                // SuperDad.HTML.ContractionRef_IT.html.
                if (App.AppLanguage.Contains(SupportedLanguage.italian.ToString()))
                {
                    htmlName = file + "_IT";
                }
                else if (App.AppLanguage.Contains(SupportedLanguage.spanish.ToString()))
                {
                    htmlName = file + "_ES";
                }
                else
                {
                    htmlName = file;
                }

                string fileName = $"SuperDad.HTML.{htmlName}.html";
                // Resources are read from the assembly that contains ArticlePage.
                var assembly = typeof(ArticlePage).GetTypeInfo().Assembly;

                foreach (var res in assembly.GetManifestResourceNames())
                {
                    // Matching is a case-insensitive substring test on the full resource name;
                    // any matching resource overwrites the previous one, so the last match in
                    // manifest order wins.
                    if (!String.IsNullOrEmpty(res) && res.Trim().ToLower().Contains(fileName.Trim().ToLower()))
                    {
                        using (var reader = new StreamReader(assembly.GetManifestResourceStream(res)))
                        {
                            htmlContent = reader.ReadToEnd();
                        }

                        _viewModel.HtmlContent = htmlContent;
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the page keeps whatever content was set before the exception.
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
                else
                {
                    // Cancelling stops the WebView from loading the external page itself.
                    args.Cancel = true;

                    Device.OpenUri(new Uri(args.Url));
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        void WebView_Navigated(object sender, WebNavigatedEventArgs e)
        {
            try
            {
                // After the first successful navigation the content is cleared and reassigned so
                // the binding sees a change and reloads the HTML, even when the text is the same
                // as before. The handler is detached first, as that reload succeeds too.
                if (e.Result.Equals(WebNavigationResult.Success))
                {
                    ((WebView)sender).Navigated -= WebView_Navigated;
                    _viewModel.HtmlContent = string.Empty;
                    _viewModel.HtmlContent = htmlContent;
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }
    }
}
