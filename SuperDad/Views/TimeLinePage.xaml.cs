/*
 * Timeline page that binds a list to the view model and steers its scroll position. Construction
 * sets the binding context, colours the navigation bar, builds the XAML and starts an async scroll
 * sequence: jump to the highest-Id event, wait two seconds, then jump to the current week's event
 * or the lowest-Id one, with IsBusy raised throughout. The tap and selection handlers reset the
 * list's SelectedItem to null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SuperDad.Controls;
using SuperDad.Models;
using SuperDad.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SuperDad.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TimeLinePage : ContentPage
    {
        TimeLineViewModel _viewModel;
        public TimeLinePage(TimeLineViewModel viewModel)
        {
            _viewModel = viewModel;
            BindingContext = _viewModel;
            (Application.Current.MainPage as NavigationPage).BarBackgroundColor = Color.FromHex("#0DA5E8");
            InitializeComponent();
            // Runs as async void, so the constructor returns before the delayed second scroll
            // happens.
            ScrollTimerlineEvent();
        }

        private async void ScrollTimerlineEvent()
        {
            _viewModel.IsBusy = true;
            TimeLineModel topElement = _viewModel.TimelineEvents.OrderByDescending(k => k.Id).FirstOrDefault();
            ListTimeLine.ScrollTo(topElement, ScrollToPosition.End, true);

            await Task.Delay(2000);

            // For example, CurrentWeek 6 scrolls to the event with Id 6, while CurrentWeek 2 goes
            // to the lowest Id.
            if(_viewModel.CurrentWeek >= 4)
            {
                topElement = _viewModel.TimelineEvents.FirstOrDefault(k => k.Id == _viewModel.CurrentWeek);
                if (topElement != null)
                {
                    ListTimeLine.ScrollTo(topElement, ScrollToPosition.Start, true);
                    ListTimeLine.ScrollTo(topElement, ScrollToPosition.Start, true);
                    ListTimeLine.ScrollTo(topElement, ScrollToPosition.Start, true);
                    ListTimeLine.ScrollTo(topElement, ScrollToPosition.Start, true);
                }
            }
            else
            {   
                topElement = _viewModel.TimelineEvents.OrderBy(k => k.Id).FirstOrDefault();
                ListTimeLine.ScrollTo(topElement, ScrollToPosition.Start, true);

            }
            // IsBusy drops only after both scroll phases, including the two-second wait.
            _viewModel.IsBusy = false;
        }

        protected async override void OnAppearing()
        {
            base.OnAppearing();
        }

        protected async override void OnDisappearing()
        {
            base.OnDisappearing();
            // Removes this page's handler for the ScrollTimerlineEvent message when it leaves the
            // screen.
            MessagingCenter.Unsubscribe<CommandMessage>(this, "ScrollTimerlineEvent");
        }

        /// <summary>
        /// Splits a scroll length evenly into per-item ranges: scrollingSpace 300 and totalChildren
        /// 3 give 0–100, 100–200 and 200–300, and with zero children the loop never runs and the
        /// list is empty.
        /// </summary>
        public List<ScrollPosition> GetRangeData(ScrollView scrollView, double scrollingSpace, int totalChildren)
        {
            var result = new List<ScrollPosition>();

            double singleRange = scrollingSpace / totalChildren;
            double tempRange = 0;
            for (int i = 0; i < totalChildren; i++)
            {
                // Each MaxRange equals the next item's MinRange; PageNumber stays at its default
                // of 0.
                var item = new ScrollPosition() { ItemId = i, MinRange = tempRange, MaxRange = (tempRange + singleRange) };
                tempRange += singleRange;
                result.Add(item);
            }
            return result;
        }

        void ListTimelineTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
                return;

            ListView listTimeline = sender as ListView;
            if (listTimeline != null)
            {
                listTimeline.SelectedItem = null;
            }
        }

        private void ListTimeLine_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            ListView list = sender as ListView;
            if (list != null)
            {
                list.SelectedItem = null;
            }
        }

        private void ListTimeLine_ItemSelected_1(object sender, SelectedItemChangedEventArgs e)
        {
            ListView list = sender as ListView;
            if (list != null)
            {
                list.SelectedItem = null;
            }
        }
    }
}
