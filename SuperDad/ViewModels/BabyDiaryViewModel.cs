/*
 * Collects a baby's name, a caption and a photo for a diary entry, then saves them.
 * UploadPhotoCommand reads the bound properties, builds a BabyDiary record, stores it through
 * ConfigurationDatabase and pops back to the previous page.
 */
using System;
using System.Windows.Input;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Rg.Plugins.Popup.Services;
using SuperDad.Configurations;
using SuperDad.Resources;
using SuperDad.Schema;
using Xamarin.Forms;

namespace SuperDad.ViewModels
{
    public class BabyDiaryViewModel : BaseViewModel
    {
        public BabyDiaryViewModel()
        {
            // Sets the page title from the localized resources.
            Title = AppResource.BabyDiary;
        }
        public ICommand UploadPhotoCommand
        {
            get
            {
                return new Command(async () =>
                {
                    try
                    {
                        // Null or empty text is stored as "", other text is trimmed; PhotoArray
                        // goes in as it is, so it may be null if no photo was picked. CreatedDate
                        // uses local time.
                        var diaryModel = new BabyDiary
                        {
                            BabyName = string.IsNullOrEmpty(BabyName) ? "" : BabyName.Trim(),
                            Caption = string.IsNullOrEmpty(Caption) ? "" : Caption.Trim(),
                            PhotoArray = PhotoArray,
                            CreatedDate = DateTime.Now
                        };

                        ConfigurationDatabase.Instance.AddBabyDiary(diaryModel);                        
                        // Runs only after the save returns; if AddBabyDiary throws, the catch
                        // skips the pop and the user stays on the page.
                        await Xamarin.Forms.Application.Current.MainPage.Navigation.PopAsync();
                    }
                    catch
                    {

                    }
                });
            }
        }

        /// <summary>
        /// Shown by the view only; the command saves PhotoArray and never reads this, so both must
        /// be set when a photo is chosen.
        /// </summary>
        ImageSource photoSource;
        public ImageSource PhotoSource { get => photoSource; set => SetProperty(ref photoSource, value); }

        byte[] photoArray;
        public byte[] PhotoArray { get => photoArray; set => SetProperty(ref photoArray, value); }

        string babyName;
        public string BabyName { get => babyName; set => SetProperty(ref babyName, value); }

        string caption;
        public string Caption { get => caption; set => SetProperty(ref caption, value); }

        double titleImageHeight;
        public double TitleImageHeight { get => titleImageHeight; set => SetProperty(ref titleImageHeight, value); }
    }
}
