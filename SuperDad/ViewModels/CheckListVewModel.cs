/*
 * Opens the page for adding checklist entries when the user picks one from the list.
 */
using System;
using System.Windows.Input;
using SuperDad.Views;
using Xamarin.Forms;

namespace SuperDad.ViewModels
{
    public class CheckListVewModel : BaseViewModel
    {
        public ICommand AddCheckListCommand
        {
            get
            {
                return new Xamarin.Forms.Command<object>(async (p) =>
                {
                    try
                    {
                        // The parameter's string form is passed to the new page along with a fresh
                        // AddCheckListViewModel; any exception, including a null parameter, is
                        // caught and ignored.
                        await Xamarin.Forms.Application.Current.MainPage.Navigation.PushAsync(new AddCheckLists(new AddCheckListViewModel(), p.ToString()));
                    }
                    catch (Exception ex)
                    {

                    }
                });
            }
        }

        public CheckListVewModel()
        {
        }
    }
}
