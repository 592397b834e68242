/*
 * Fills the view model's logger collection from the configuration database, newest first, then
 * waits for a "Continue" message. That message compares the chosen language with the app's
 * language key and opens one of two dashboards. The page subscribes in OnAppearing and
 * unsubscribes in OnDisappearing, so Continue runs only while the page is visible.
 */
using SuperDad.Configurations;
using SuperDad.Controls;
using SuperDad.Resources;
using SuperDad.ViewModels;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace SuperDad.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InitialPage : ContentPage
    {
        #region Private Members

        private IntialViewModel _viewModel;

        #endregion Private Members

        #region Public Constructors&Destructor

        public InitialPage (IntialViewModel viewModel)
        {
            this._viewModel = viewModel;
            // The binding context is set before InitializeComponent so XAML bindings resolve
            // against the view model when they are created.
            BindingContext = _viewModel;
            InitializeComponent ();

            var logList = ConfigurationDatabase.Instance.GetLogger ();
            if(logList != null && logList.Count > 0)
            {
                // Sorting by descending Id puts the highest Id first; for example, Ids 1, 2, 3 are
                // added as 3, 2, 1.
                logList = logList.OrderByDescending (k => k.Id).ToList ();
                foreach(var item in logList)
                {
                    _viewModel.LoggerCollection.Add (item);
                }
            }

        }

        #endregion Public Constructors&Destructor

        #region Method

        private async void Continue()
        {

            var lang = _viewModel.SelectedLanguage != null ? _viewModel.SelectedLanguage.Key : string.Empty;
            var langKey = App.LanguageKey;
            // The restart warning appears only when a stored key exists and, after lower-casing
            // and trimming both, it does not contain the selected key.
            if(!string.IsNullOrEmpty(langKey) && !langKey.ToLower().Trim().Contains(lang.ToLower().Trim()))
            {
                await DisplayAlert (AppResource.Alert, AppResource.RestartWarning, "OK");
            }

            // IsBorn decides which dashboard is opened.
            if (_viewModel.IsBorn)
                await Navigation.PushAsync (new DashboardPage (new DashboardViewModel ()));
            else
                await Navigation.PushAsync (new DashboardBeforeBirthPage (new DashboardBeforeBirthViewModel ()));

        }
     
        #endregion Method

        #region Protected Method

        protected override async void OnAppearing()
        {
            base.OnAppearing ();

            MessagingCenter.Subscribe<CommandMessage> (this, "Continue", (CommandMessage commandMessage) => {
                Continue ();
            });

            _viewModel.SetTitle ();

        }

        protected override async void OnDisappearing()
        {
            base.OnDisappearing ();
            // Removing the subscription stops Continue from running while the page is hidden.
            MessagingCenter.Unsubscribe<CommandMessage> (this, "Continue");
        }

        #endregion Protected Method

    }
}
