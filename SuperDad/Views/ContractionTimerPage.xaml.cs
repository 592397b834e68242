/*
 * Times contractions: the page binds to a view model, lists its records and handles leaving and
 * resetting. On appearing, it reloads the view model's data, scrolls to the record with the
 * highest Id, and subscribes to two messages. One message resets the stored data and the other
 * scrolls to the end again. Disappearing removes both subscriptions. The hardware back button and
 * the image button both go through GoBack.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using SuperDad.Configurations;
using SuperDad.Controls;
using SuperDad.Resources;
using SuperDad.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SuperDad.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContractionTimerPage : ContentPage
    {
        ContractionTimerViewModel _viewModel;

        public ContractionTimerPage(ContractionTimerViewModel viewModel)
        {
            _viewModel = viewModel;
            BindingContext = _viewModel;

            _viewModel.Title = "Contraction Timer";
            this.InitializeComponent();
        }

        protected async override void OnAppearing()
        {
            base.OnAppearing();

            _viewModel.LoadData();

            // The newest entry is the one with the highest Id, not the last item in the list. If
            // the collection is empty, FirstOrDefault returns null and the page does not scroll.
            var last = _viewModel.ContractionTimerCollection.OrderByDescending(k => k.Id).FirstOrDefault();
            if (last != null)
            {
                ListContractionTimer.ScrollTo(last, ScrollToPosition.End, true);
            }

            // Each time the page appears it subscribes again, and OnDisappearing unsubscribes, so
            // only one handler per message is active.
            MessagingCenter.Subscribe<CommandMessage>(this, "ResetContractionData", async (commandMessage) => await ResetContractionDataAsync());
            MessagingCenter.Subscribe<CommandMessage>(this, "ScrollToBottom", async (commandMessage) => await ScrollToBottom());
        }

        protected async override void OnDisappearing()
        {
            base.OnDisappearing();

            MessagingCenter.Unsubscribe<CommandMessage>(this, "ResetContractionData");
            MessagingCenter.Unsubscribe<CommandMessage>(this, "ScrollToBottom");
        }

        private async Task ScrollToBottom()
        {
            var last = _viewModel.ContractionTimerCollection.OrderByDescending(k => k.Id).FirstOrDefault();
            if (last != null)
            {
                ListContractionTimer.ScrollTo(last, ScrollToPosition.End, true);
            }
        }

        public async void GoBack()
        {
            if (_viewModel.IsTimerRunning)
            {
                if (await DisplayAlert(AppResource.Closing, AppResource.RunningTimer, AppResource.Yes, AppResource.No))
                {
                    // ProcessTimer runs only when the user confirms, and it runs before the page
                    // is popped. Answering No leaves the page open.
                    _viewModel.ProcessTimer();
                    await Navigation.PopAsync();
                }
            }
            else
            {
                await Navigation.PopAsync();
            }
        }

        protected override bool OnBackButtonPressed()
        {
            base.OnBackButtonPressed();

            // Returning true cancels the default back navigation. GoBack then shows its alert and
            // pops the page itself on the main thread.
            Device.BeginInvokeOnMainThread(async () =>
            {
                GoBack();
            });
            return true;
        }

        private async Task ResetContractionDataAsync()
        {
            if (await DisplayAlert(AppResource.Reset, AppResource.ResetContraction, AppResource.Yes, AppResource.No))
            {
                _viewModel.Seconds = "00";
                _viewModel.Minutes = "00";
                _viewModel.Hours = "00";

                // Once the user confirms, the displayed clock is set to zero, every stored
                // contraction time is deleted, and LoadData refreshes the view model.
                ConfigurationDatabase.Instance.DeleteAllContractionTime();
                _viewModel.LoadData();
            }
        }

        void ImageButton_Clicked(object sender, System.EventArgs e)
        {
            GoBack();
        }
    }
}
