/*
 * Boots the app and picks its language and first screen. The constructor starts the UI toolkit and
 * App Center analytics and crash reporting, seeds the configuration database, and calls
 * SetLanguage. It then opens a start page based on the stored baby record and sets up the
 * checklist and dashboard content. SetLanguage records the stored language values, then on iOS and
 * Android replaces them with the device culture, which it also applies to resources and the
 * thread.
 */
using System;
using SuperDad.Interface;
using SuperDad.Resources;
using SuperDad.Configurations;
using SuperDad.Schema;
using SuperDad.Views;
using Xamarin.Forms;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

namespace SuperDad
{
    public partial class App : Application
    {
        // Screen Dimensions
        public static int ScreenHeight { get; set; }
        public static int ScreenWidth { get; set; }

        // User Configuration
        public static string AppLanguage { get; set; }
        public static string LanguageKey { get; set; }

        public App()
        {
            InitializeComponent();

            XF.Material.Forms.Material.Init(this);
            // Started before SetLanguage, which tracks the first event.
            AppCenter.Start("android=<android-app-secret>;" + "ios=<ios-app-secret>;", typeof(Analytics), typeof(Crashes));

            // Seeding comes before SetLanguage and GetBaby, which both read from this database.
            ConfigurationDatabase.Instance.SeedData();
            SetLanguage();

            // With no baby record the initial page opens, an unborn baby opens the before-birth
            // dashboard, and a born baby opens the main dashboard.
            Baby baby = ConfigurationDatabase.Instance.GetBaby();
            if (baby != null)
            {
                if (!baby.IsBabyBorn)
                {
                    MainPage = new NavigationPage(new DashboardBeforeBirthPage(new SuperDad.ViewModels.DashboardBeforeBirthViewModel()));
                }
                else
                {
                    MainPage = new NavigationPage(new DashboardPage(new SuperDad.ViewModels.DashboardViewModel()));
                }
            }
            else
            {
                MainPage = new NavigationPage(new InitialPage(new SuperDad.ViewModels.IntialViewModel()));
            }

            ConfigurationDatabase.Instance.SetupCheckList();
            ConfigurationDatabase.Instance.SetupDashboardContent();
        }
 
        /// <summary>
        /// Detects and Sets the Device Language
        /// </summary>
        public static void SetLanguage()
        {
            // These stored values are final on platforms other than iOS and Android.
            LanguageKey = ConfigurationDatabase.Instance.GetLanguageKey();
            AppLanguage = ConfigurationDatabase.Instance.GetLanguage();

            // The event and the log row capture the stored values before any device override.
            Analytics.TrackEvent("Inside SetLanguage()", new System.Collections.Generic.Dictionary<string, string>
                                                {
                                                    {"LanguageKey",LanguageKey},
                                                    {"AppLanguage",AppLanguage}
                                                });

            string message = $"Inside SetLanguage() Lang Key: {LanguageKey} Lang: {AppLanguage}";
            SuperDad.Schema.Logger logData = new SuperDad.Schema.Logger()
            {
                Description = message
            };
            ConfigurationDatabase.Instance.SaveLogger(logData);

            if (Device.RuntimePlatform == Device.iOS || Device.RuntimePlatform == Device.Android)
            {
                System.Globalization.CultureInfo ci = DependencyService.Get<ILocalize>().GetCurrentCultureInfo();
                
                try
                {
                    // Used for UI View
                    AppLanguage = ci.DisplayName.Trim().ToLower();
                    // For example, a device culture "en-GB" becomes "en-gb" here and then "en-US"
                    // below, "es-MX" becomes "es-ES", and "fr-FR" stays as "fr-fr".
                    LanguageKey = ci.Name.Trim().ToLower();
                   
                    if (LanguageKey.ToLower().Contains("en-"))
                        LanguageKey = "en-US";

                    if (LanguageKey.ToLower().Contains("es-"))
                        LanguageKey = "es-ES";

                    // On iOS this also maps a bare "en", which has no hyphen, to "en-US".
                    if (Device.OS == TargetPlatform.iOS && LanguageKey.ToLower().Contains("en"))
                        LanguageKey = "en-US";
                
                }
                catch 
                {
                    // Used when reading or normalizing the device culture throws.
                    AppLanguage = "english";
                    LanguageKey = "en-US";
                }

                // The device culture itself is applied here, not the normalized LanguageKey.
                AppResource.Culture = ci; // set the RESX for resource localization
                DependencyService.Get<ILocalize>().SetLocale(ci); // set the Thread for locale-aware methods
            }
        }

        /// <summary>
        /// The lifecycle hooks do nothing, and all startup work happens in the constructor.
        /// </summary>
        protected override void OnStart ()
        {
            // Handle when your app starts
            
        }

        protected override void OnSleep ()
        {
            // Handle when your app sleeps
            
        }

        protected override void OnResume ()
        {
            // Handle when your app resumes
        }
    }
}
