/*
 * Holds the state of the name-finder tool: male and female filter flags, separate name lists for
 * each gender plus a combined list, the names picked so far and layout heights. Both commands only
 * broadcast "ResetBabyNamesMessage" through MessagingCenter and leave the work to whoever
 * subscribes. As a result, closing and resetting send the same message.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using SuperDad.Configurations;
using SuperDad.Controls;
using SuperDad.Models;
using Xamarin.Forms;

namespace SuperDad.ViewModels
{
    public class NameFinderVewModel : BaseViewModel
    {
        public bool IsMale
        {
            get { return isMale; }
            set { SetProperty(ref isMale, value); }
        }
        public bool IsFemale
        {
            get { return isFemale; }
            set { SetProperty(ref isFemale, value); }
        }

        /// <summary>
        /// Starts false, and nothing in this class sets it.
        /// </summary>
        bool enableResetButton;
        public bool EnableResetButton
        {
            get { return enableResetButton; }
            set { SetProperty(ref enableResetButton, value); }
        }

        ObservableCollection<Schema.BabyName> selectedBabyNames;
        public ObservableCollection<Schema.BabyName> SelectedBabyNames
        {
            get { return selectedBabyNames; }
            set { SetProperty(ref selectedBabyNames, value); }
        }

        private ObservableCollection<BabyNameModel> babyNames;
        public ObservableCollection<BabyNameModel> BabyNames
        {
            get { return babyNames; }
            set { SetProperty(ref babyNames, value); }
        }
        private ObservableCollection<BabyNameModel> maleBabyNames;
        public ObservableCollection<BabyNameModel> MaleBabyNames
        {
            get { return maleBabyNames; }
            set { SetProperty(ref maleBabyNames, value); }
        }
        private ObservableCollection<BabyNameModel> femaleBabyNames;
        public ObservableCollection<BabyNameModel> FemaleBabyNames
        {
            get { return femaleBabyNames; }
            set { SetProperty(ref femaleBabyNames, value); }
        }

        private double sectionHeight;
        public double SectionHeight
        {
            get { return sectionHeight; }
            set { SetProperty(ref sectionHeight, value); }
        }

        private int listHeight;
        public int ListHeight
        {
            get { return listHeight; }
            set { SetProperty(ref listHeight, value); }
        }


        /// <summary>
        /// Both filter flags start true. They back IsMale and IsFemale above.
        /// </summary>
        bool isMale = true;
        bool isFemale = true;

        public NameFinderVewModel()
        {
            // All collections are created here, so bindings start with empty lists rather than
            // null.
            MaleBabyNames = new ObservableCollection<BabyNameModel>();
            FemaleBabyNames = new ObservableCollection<BabyNameModel>();
            BabyNames = new ObservableCollection<BabyNameModel>();
            SelectedBabyNames = new ObservableCollection<Schema.BabyName>();
            // Multiplies before dividing so that integer arithmetic keeps precision. A screen
            // height of 812 gives 32480 / 100 = 324, while dividing first would give 8 * 40 = 320.
            ListHeight = App.ScreenHeight * 40 / 100;
        }
        /// <summary>
        /// Sends exactly the same message as ResetBabyNameCommand, so a receiver cannot tell the
        /// two commands apart.
        /// </summary>
        public ICommand CloseCommand
        {
            get
            {
                return new Command(async () =>
                {
                    try
                    {
                        MessagingCenter.Send<CommandMessage>(new CommandMessage("Success"), "ResetBabyNamesMessage");

                    }
                    catch (Exception ex)
                    {

                    }
                });
            }
        }

        /// <summary>
        /// Each read creates a new Command. The actual reset is done by whoever receives the
        /// message.
        /// </summary>
        public ICommand ResetBabyNameCommand
        {
            get
            {
                return new Command(async () =>
                {
                    try
                    {
                        MessagingCenter.Send<CommandMessage>(new CommandMessage("Success"), "ResetBabyNamesMessage");

                    }
                    catch (Exception ex)
                    {

                    }
                });
            }
        }
    }
}
