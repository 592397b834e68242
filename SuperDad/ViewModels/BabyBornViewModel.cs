/*
 * Builds the message shown when the baby is born and routes the user on from there. The
 * constructor reads the baby name from SessionManager once and fixes Description.
 * PhotoSharingCommand then takes a string parameter from the view and pushes either the
 * photo-sharing page or the dashboard.
 */
using System.Windows.Input;
using SuperDad.Configurations;
using SuperDad.Resources;
using SuperDad.Views;
using Xamarin.Forms;

namespace SuperDad.ViewModels
{
    public class BabyBornViewModel : BaseViewModel
    {
        string description = string.Empty;
        public string Description { get => description; set => SetProperty(ref description, value); }
        public BabyBornViewModel()
        {




            // A name is trimmed and padded with one space on each side, so "Max " becomes " Max ".
            // A whitespace-only name like "   " becomes "  ", and its Trim is empty, which sends
            // it to the else branch.
            var babyName = string.IsNullOrEmpty(SessionManager.Instance.BabyName) ? "" : " " + SessionManager.Instance.BabyName.Trim() + " ";
            if (string.IsNullOrEmpty(SessionManager.Instance.BabyName))
            {
                Description = AppResource.thebaby + " " + AppResource.born;
            }
            else if (!string.IsNullOrEmpty(babyName.Trim()))
            {
                // With " Max " this gives " Max " + " " + born, so the text has a leading space
                // and a double space before the born text.
                Description = babyName + " " + AppResource.born;
            }
            else
            {
                Description = AppResource.thebaby + " " + AppResource.born;
            }
        }

        public ICommand PhotoSharingCommand
        {
            get => new Command<object>(async (param) =>
            {
                try
                {
                    // "sharing" opens photo sharing with FirstTimeLanded set; "skip" opens the
                    // dashboard; any other value pushes nothing. A null parameter or a navigation
                    // failure is caught below and ignored, leaving the current page shown.
                    if (param.ToString() == "sharing")
                    {

                        await Xamarin.Forms.Application.Current.MainPage.Navigation.PushAsync(new PhotoSharingPage(new PhotoSharingViewModel { FirstTimeLanded = true }));
                    }
                    if (param.ToString() == "skip")
                    {
                        await Xamarin.Forms.Application.Current.MainPage.Navigation.PushAsync(new DashboardPage(new DashboardViewModel()));
                    }
                }
                catch (System.Exception ex)
                {

                }

            });
        }
    }
}
