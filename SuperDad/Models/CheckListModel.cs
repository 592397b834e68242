/*
 * A checklist entry bound in the UI. Its commands delete the entry or toggle its selection in
 * ConfigurationDatabase, then broadcast ItemAddedMessage so subscribers can react. Both commands
 * act on the entry passed as the parameter, not on this instance, and any exception is swallowed.
 */
using SuperDad.Configurations;
using SuperDad.ViewModels;
using System;
using Xamarin.Forms;
using System.Windows.Input;
using SuperDad.Controls;

namespace SuperDad.Models
{
    public class CheckListModel : BaseViewModel
    {
        bool isDeleted;
        public int Id { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// Only IsDeleted and IsSelected raise change notifications; edits to the other properties
        /// are not seen by bindings.
        /// </summary>
        public bool IsDeleted { get { return isDeleted; } set { SetProperty(ref isDeleted, value); } }
        bool isSelected;
        public bool IsSelected { get { return isSelected; } set { SetProperty(ref isSelected, value); } }
        public DateTime CreatedAt { get; set; }
        public DateTime ModifiedAt { get; set; }
        public string CheckImage { get; set; }

        public ICommand DeleteCheckListCommand
        {
            get
            {
                // A new Command is built on each get. A parameter that is not a CheckListModel
                // makes the cast null, and the resulting exception is dropped without sending the
                // message.
                return new Command(async p =>
                {
                    try
                    {
                            ConfigurationDatabase.Instance.DeleteCheckList((p as CheckListModel).Id);
                            MessagingCenter.Send<CommandMessage>(new CommandMessage("Success"), "ItemAddedMessage");
                    }
                    catch (Exception)
                    {
                    }
                });
            }
        }

        #region SelectCheckListCommand
        public ICommand SelectCheckListCommand
        {
            get
            {
                return new Command(async p =>
                {
                    try
                    {
                        if (p is CheckListModel checkListModel)
                        {
                            // The flip happens before the save, so the stored row gets the new
                            // selection state.
                            checkListModel.IsSelected = !checkListModel.IsSelected;
                            
                            ConfigurationDatabase.Instance.UpdateCheckList(checkListModel);
                            MessagingCenter.Send<CommandMessage>(new CommandMessage("Success"), "ItemAddedMessage");
                        }
                    }
                    catch (Exception)
                    {
                    }
                });
            }
        }
        #endregion
    }
}
