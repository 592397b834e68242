/*
 * Holds bindable state for a checklist-editing page: two visibility flags, a status text and the
 * list of checklist entries. Each property setter goes through SetProperty from BaseViewModel, so
 * bound views are notified when a value changes.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using SuperDad.Configurations;
using SuperDad.Models;
using SuperDad.Schema;
using SuperDad.Resources;
using Rg.Plugins.Popup.Services;

namespace SuperDad.ViewModels
{
    public class AddCheckListViewModel : BaseViewModel
    {
        /// <summary>
        /// Starts true, while CheckVisible starts false; the two flags are separate and nothing
        /// here keeps them opposite.
        /// </summary>
        private bool checkStatusVisible = true;
        private bool checkVisible;
        public ICommand DeleteCheckListCommand
        {
            get
            {
                return new Xamarin.Forms.Command(async () =>
                {

                });
            }
        }


        public bool CheckStatusVisible { get => checkStatusVisible; set => SetProperty(ref checkStatusVisible, value); }
        public bool CheckVisible { get => checkVisible; set => SetProperty(ref checkVisible, value); }

        string checkStatus;
        public string CheckStatus { get => checkStatus; set => SetProperty(ref checkStatus, value); }

        ObservableCollection<CheckListModel> checkList;
        public ObservableCollection<CheckListModel> CheckList { get => checkList; set => SetProperty(ref checkList, value); }

        public AddCheckListViewModel()
        {
            // Gives the page an empty collection from the start, so a bound list sees no null
            // before entries are added.
            CheckList = new ObservableCollection<CheckListModel>();
        }
    }
}
