/*
 * Backs the setup screen, which also serves as a settings screen, where the due or birth date,
 * baby name, gender and app language are chosen. The constructor fills the date range, the gender
 * and language pick lists and a language index taken from App.AppLanguage, and then GetBaby
 * overwrites these with any stored baby record. ContinueCommand writes the current choices back
 * through ConfigurationDatabase.SaveBaby and then broadcasts a "Continue" message. SetTitle must
 * be called once IsFromSettings is known, because the constructor sets neither Title nor
 * ButtonText.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using SuperDad.Configurations;
using SuperDad.Controls;
using SuperDad.Resources;
using Xamarin.Forms;

namespace SuperDad.ViewModels
{
    public class IntialViewModel : BaseViewModel
    {
        DateTime minDate;

        public bool IsFromSettings { get; set; }

        public DateTime MinDate
        {
            get { return minDate; }
            set { SetProperty(ref minDate, value); }
        }

        /// <summary>
        /// -1 means no gender is chosen. The values 1 and 2 match the positions of the male and
        /// female entries in GenderSource.
        /// </summary>
        private int selectedGenderIndex = -1;
        public int SelectedGenderIndex
        {
            get
            {
                return selectedGenderIndex;
            }
            set
            {
                SetProperty(ref selectedGenderIndex, value);
            }
        }

        /// <summary>
        /// Index into LanguageSource: 0 is English, 1 Italian and 2 Spanish. It stays at 0 unless
        /// the constructor or GetBaby picks another value.
        /// </summary>
        private int selectedLangIndex;
        public int SelectedLangIndex
        {
            get
            {
                return selectedLangIndex;
            }
            set
            {
                SetProperty(ref selectedLangIndex, value);
            }
        }
        bool babyAlreadyBorn;

        public bool BabyAlreadyBorn
        {
            get { return babyAlreadyBorn; }
            set { SetProperty(ref babyAlreadyBorn, value); }
        }

        string babyName;

        public string BabyName
        {
            get { return babyName; }
            set { SetProperty(ref babyName, value); }
        }

        DateTime maxDate;
        DateTime dueDate;


        public DateTime MaxDate
        {
            get { return maxDate; }
            set { SetProperty(ref maxDate, value); }
        }

        /// <summary>
        /// Backed by dueDate. GetBaby loads the stored BabyDueDate into it, and ContinueCommand
        /// saves it back under that name.
        /// </summary>
        public DateTime SelectedDate
        {
            get { return dueDate; }
            set { SetProperty(ref dueDate, value); }
        }


        private ObservableCollection<Gender> genderSource;
        public ObservableCollection<Gender> GenderSource
        {
            get
            {
                return genderSource;
            }
            set
            {
                SetProperty(ref genderSource, value);
            }
        }


        private ObservableCollection<Language> languageSource;
        public ObservableCollection<Language> LanguageSource
        {
            get
            {
                return languageSource;
            }
            set
            {
                SetProperty(ref languageSource, value);
            }
        }

        public IntialViewModel()
        {
            // Formats now in the current culture and parses it back, which drops the fractional
            // seconds that the default format leaves out. The field is assigned directly and skips
            // the setter.
            DateTime min = GetCultureDate(DateTime.Now.ToString());
            minDate = min;
            // The upper bound is 280 days, which is exactly 40 weeks after today.
            MaxDate = GetCultureDate(DateTime.Now.AddDays(280).ToString());
            SelectedDate = min;

            // The placeholder at position 0 with Key -1 keeps each real entry's Key equal to its
            // index. GetBaby relies on this when it sets SelectedGenderIndex.
            GenderSource = new ObservableCollection<Gender>
            {
               new Gender{ Key = -1, Value="" },
               new Gender{ Key = 1, Value=AppResource.MaleBaby },
               new Gender{ Key = 2, Value=AppResource.Female }
             };

            // The order must match the indices chosen below and in GetBaby.
            LanguageSource = new ObservableCollection<Language>
            {
                new Language{ Key = "en-US", Value=AppResource.English },
                new Language{ Key = "it-IT", Value=AppResource.Italian },
                new Language{ Key = "es-ES", Value=AppResource.spanish }
            };

            // Compares the lowercased app language with the SupportedLanguage member names. If
            // none matches, SelectedLangIndex keeps its default of 0.
            if (App.AppLanguage.ToLower().Contains(SupportedLanguage.english.ToString()))
            {
                SelectedLangIndex = 0;
            }
            else if (App.AppLanguage.ToLower().Contains(SupportedLanguage.italian.ToString()))
            {
                SelectedLangIndex = 1;
            }
            else if (App.AppLanguage.ToLower().Contains(SupportedLanguage.spanish.ToString()))
            {
                SelectedLangIndex = 2;
            }
            // Runs after the defaults are set, so a stored record overrides them.
            GetBaby();
            LoggerCollection = new ObservableCollection<Schema.Logger>();
        }

        private static DateTime GetCultureDate(string dateTimeString)
        {
            // The bool result is ignored. When parsing fails, the out value is default(DateTime),
            // that is DateTime.MinValue.
            DateTime.TryParse(dateTimeString, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime date);
            return date;
        }


        /// <summary>
        /// Copies the stored baby record into the bindable properties; with no record, the
        /// constructor defaults stay. A gender of "1" gets the male label and any other non-empty
        /// value gets the female label, and Convert.ToInt32 throws on a non-numeric string.
        /// </summary>
        public void GetBaby()
        {
            var result = ConfigurationDatabase.Instance.GetBaby();
            if (result != null)
            {
                SelectedDate = result.BabyDueDate;
                BabyName = string.IsNullOrEmpty(result.BabyName) ? "" : result.BabyName;
                SelectedGender = string.IsNullOrEmpty(result.Gender) ? null : new Gender
                {
                    Key = Convert.ToInt32(result.Gender),
                    Value = result.Gender == "1" ? AppResource.MaleBaby : AppResource.Female
                };
                IsBorn = result.IsBabyBorn;
                // Only "1" and "2" select a picker row. Any other value clears the selection with
                // -1.
                SelectedGenderIndex = (result.Gender == "1" ? 1 : (result.Gender == "2" ? 2 : -1));
                SelectedLanguage = string.IsNullOrEmpty(result.LanuageKey) ? new Language { Key = "en-US", Value = "Engilsh" } : new Language
                {
                    Key = result.LanuageKey,
                    Value = result.LanuageName
                };
                // An empty or "en-US" key forces index 0. Any other stored key, such as "it-IT",
                // keeps the index the constructor derived from App.AppLanguage.
                SelectedLangIndex = string.IsNullOrEmpty(result.LanuageKey) ? 0 : (result.LanuageKey == "en-US" ? 0 : SelectedLangIndex);
            }
        }


        Gender selectedGender;
        public Gender SelectedGender
        {
            get { return selectedGender; }
            set { SetProperty(ref selectedGender, value); }
        }


        Language selectedLanguage;
        public Language SelectedLanguage
        {
            get { return selectedLanguage; }
            set { SetProperty(ref selectedLanguage, value); }
        }

        bool isBorn;

        public bool IsBorn
        {
            get { return isBorn; }
            set { SetProperty(ref isBorn, value); }
        }

        private ObservableCollection<Schema.Logger> loggerCollection;
        public ObservableCollection<Schema.Logger> LoggerCollection
        {
            get { return loggerCollection; }
            set { SetProperty(ref loggerCollection, value); }
        }


        string buttonText;
        public string ButtonText
        {
            get { return buttonText; }
            set { SetProperty(ref buttonText, value); }
        }

        /// <summary>
        /// Settings mode shows the Settings title and a Save button. Otherwise the screen shows the
        /// app title and a Continue button.
        /// </summary>
        public void SetTitle()
        {
            Title = IsFromSettings ? AppResource.Settings : AppResource.SuperDad;
            ButtonText = IsFromSettings ? AppResource.Save : AppResource.Continue;
        }

        /// <summary>
        /// Each read of this property builds a new Command instance.
        /// </summary>
        public ICommand ContinueCommand
        {
            get
            {
                return new Command(async () =>
                {
                    try
                    {
                        bool isLanguageUpdated = false;
                        var languageKey = SelectedLanguage != null ? SelectedLanguage.Key : string.Empty;
                        var currentLanguageKey = App.LanguageKey;

                        // Flags a change when a current key exists and does not contain the chosen
                        // key, ignoring case and surrounding spaces. For example, current "it-IT"
                        // with chosen "en-US" gives true. An empty chosen key is contained in any
                        // string, so it gives false.
                        if (!string.IsNullOrEmpty(currentLanguageKey) && !currentLanguageKey.ToLower().Trim().Contains(languageKey.ToLower().Trim()))
                        {
                            isLanguageUpdated = true;
                        }

                        // With no language selected an empty key is stored, which GetBaby and
                        // GetLanguage read as English.
                        ConfigurationDatabase.Instance.SaveBaby(new Schema.Baby
                        {
                            BabyDueDate = SelectedDate,
                            BabyName = string.IsNullOrEmpty(BabyName) ? "" : BabyName,
                            Gender = SelectedGender == null ? "" : SelectedGender.Key.ToString(),
                            IsBabyBorn = IsBorn,
                            LanuageKey = languageKey,
                            LanuageName = SelectedLanguage?.Value,
                            IsLanuageUpdated = isLanguageUpdated
                        });


                        // Sent only after SaveBaby returns. If anything above throws, the catch
                        // absorbs the exception and no message is sent.
                        MessagingCenter.Send<CommandMessage>(new CommandMessage("Success"), "Continue");

                    }
                    catch (Exception ex)
                    {

                    }
                });
            }
        }
    }

    /// <summary>
    /// Picker item: Key is -1, 1 or 2 as built in the constructor, and Value is the label shown.
    /// </summary>
    public class Gender
    {
        public int Key { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// Picker item: Key is a culture name such as "en-US", and Value is the label shown.
    /// </summary>
    public class Language
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }

}
