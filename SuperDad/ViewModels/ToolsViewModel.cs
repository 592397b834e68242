/*
 * Backs the tools menu. A single command takes a string parameter and pushes the matching tool
 * page onto the main page's navigation stack, giving each page a new view model.
 */
using System;
using System.Windows.Input;
using SuperDad.Resources;
using SuperDad.Views;
using Xamarin.Forms;
namespace SuperDad.ViewModels
{
    public class ToolsViewModel : BaseViewModel
    {
        public ToolsViewModel()
        {
            Title = AppResource.Tools;
        }
        #region Command
        public ICommand ToolsCommand
        {
            get
            {
                return new Command<Object>(async (p) =>
                {
                    try
                    {
                        // Matching is exact and case-sensitive, and an unknown string pushes
                        // nothing. A null parameter throws on ToString, and the catch absorbs the
                        // exception. The checks are separate if statements, but the values all
                        // differ, so at most one page is pushed.
                        if (p.ToString() == "namefinder")
                        {
                            await Application.Current.MainPage.Navigation.PushAsync(new NameFinderPage(new NameFinderVewModel()));
                        }
                        if (p.ToString() == "checklist")
                        {
                            await Application.Current.MainPage.Navigation.PushAsync(new CheckListPage(new CheckListVewModel()));
                        }
                        if (p.ToString() == "timer")
                        {
                            await Application.Current.MainPage.Navigation.PushAsync(new ContractionTimerPage(new ContractionTimerViewModel()));
                        }

                        if (p.ToString() == "photosharing")
                        {
                            await Application.Current.MainPage.Navigation.PushAsync(new PhotoSharingPage(new PhotoSharingViewModel()));
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                });
            }
        }
        #endregion
    }
}
