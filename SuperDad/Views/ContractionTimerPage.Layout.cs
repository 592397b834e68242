/*
 * Builds the contraction timer page in code rather than XAML: a rounded top panel with the running
 * hours, minutes and seconds and a reference link, a four-column header grid, the contraction
 * list, start/stop and reset buttons, and an ad banner. Colors, font sizes and font families are
 * looked up by key in the application resources, and label text is localized through
 * TranslateExtension. Bindings are declared by path during InitializeComponent and resolve once
 * the constructor assigns the view model.
 */
using System;
using SuperDad.Controls;
using SuperDad.Models;
using SuperDad.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SuperDad.Views
{
    public partial class ContractionTimerPage : ContentPage
    {
        /// <summary>
        /// Assigned in InitializeComponent; its items and HeightRequest are bound to the view
        /// model, and its rows come from LoadDataTemplate.
        /// </summary>
        ListView ListContractionTimer;

        #region Constructors
        /// <summary>
        /// Create a new instance of the <see cref="ContractionTimerPage" /> automatically associating
        /// it to an instance of <see cref="ContractionTimerViewModel" />.
        /// </summary>
        public ContractionTimerPage()
        {
            InitializeComponent();

            // The page creates its own view model, so every binding path below ("Hours",
            // "StartStopCommand", "SectionHeight" and so on) must exist on
            // ContractionTimerViewModel.
            this.BindingContext = new ContractionTimerViewModel();
        }
        #endregion

        private static T GetResource<T>(string key)
        {
            // Throws if the key is missing from the application resources, or if the stored value
            // is neither a T nor an OnPlatform<T> (the fonts).
            var value = Application.Current.Resources[key];
            // An OnPlatform<T> converts implicitly to the value for the current platform.
            return value is OnPlatform<T> onPlatform ? onPlatform : (T)value;
        }

        private static string Translate(string key)
        {
            // ProvideValue is called with no service provider and returns the localized text for
            // the key.
            return (string)new TranslateExtension { Text = key }.ProvideValue(null);
        }

        private static Label CreateTimeLabel(Color textColor)
        {
            return new Label
            {
                FontSize = GetResource<double>("FontSize40"),
                FontFamily = GetResource<string>("PoppinsRegular"),
                TextColor = textColor
            };
        }

        /// <summary>
        /// Makes one header cell in row 0 of the given column.
        /// </summary>
        private static StackLayout CreateHeaderColumn(string textKey, int column)
        {
            var layout = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(0, 5, 0, 5),
                Spacing = 0
            };
            Grid.SetRow(layout, 0);
            Grid.SetColumn(layout, column);
            layout.Children.Add(new Label
            {
                Text = Translate(textKey),
                VerticalOptions = LayoutOptions.FillAndExpand,
                FontSize = GetResource<double>("FontSize14"),
                TextColor = GetResource<Color>("BlackColor"),
                FontFamily = GetResource<string>("PoppinsSemiBold")
            });
            return layout;
        }

        /// <summary>
        /// Only iOS and Android get rounded bottom corners on the top panel; other platforms use
        /// the default radius.
        /// </summary>
        private void InitializeComponent()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            BackgroundColor = GetResource<Color>("WhiteColor");

            var mainLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0
            };

            // Top panel with rounded bottom corners
            var topPanel = new Xamarin.Forms.PancakeView.PancakeView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand,
                HeightRequest = 500,
                CornerRadius = Device.RuntimePlatform == Device.iOS
                    ? new CornerRadius(0, 0, 20, 20)
                    : Device.RuntimePlatform == Device.Android
                        ? new CornerRadius(0, 0, 40, 40)
                        : default(CornerRadius)
            };

            var topGrid = new Grid();
            topGrid.Children.Add(new BoxView
            {
                BackgroundColor = GetResource<Color>("NavColor"),
                HeightRequest = 500,
                Opacity = 1
            });

            // Header with back button and title
            var headerLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(20, 30, 40, 0),
                VerticalOptions = LayoutOptions.Start
            };
            var backLayout = new StackLayout { HorizontalOptions = LayoutOptions.Start };
            var backButton = new ImageButton
            {
                Aspect = Aspect.AspectFit,
                Source = "back.png",
                Margin = new Thickness(0, 5, 0, 0),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start,
                BackgroundColor = Color.Transparent,
                HeightRequest = 20
            };
            backButton.Clicked += ImageButton_Clicked;
            backLayout.Children.Add(backButton);
            headerLayout.Children.Add(backLayout);

            var titleLayout = new StackLayout
            {
                Margin = new Thickness(-35, 0, 0, 0),
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            titleLayout.Children.Add(new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Text = Translate("ContractionTimer"),
                FontSize = GetResource<double>("FontSize20"),
                TextColor = GetResource<Color>("WhiteColor")
            });
            headerLayout.Children.Add(titleLayout);
            topGrid.Children.Add(headerLayout);

            // Running time
            var timeLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Padding = new Thickness(20, 30, 40, 0),
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            var whiteColor = GetResource<Color>("WhiteColor");
            var hoursLabel = CreateTimeLabel(whiteColor);
            hoursLabel.SetBinding(Label.TextProperty, "Hours");
            timeLayout.Children.Add(hoursLabel);
            var firstSeparator = CreateTimeLabel(whiteColor);
            firstSeparator.Text = ":";
            timeLayout.Children.Add(firstSeparator);
            var minutesLabel = CreateTimeLabel(whiteColor);
            minutesLabel.SetBinding(Label.TextProperty, "Minutes");
            timeLayout.Children.Add(minutesLabel);
            var secondSeparator = CreateTimeLabel(whiteColor);
            secondSeparator.Text = ":";
            timeLayout.Children.Add(secondSeparator);
            var secondsLabel = CreateTimeLabel(Color.FromHex("#73CDFC"));
            secondsLabel.SetBinding(Label.TextProperty, "Seconds");
            timeLayout.Children.Add(secondsLabel);
            topGrid.Children.Add(timeLayout);

            // Reference link
            var referenceLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(10),
                VerticalOptions = LayoutOptions.EndAndExpand
            };
            referenceLayout.SetValue(XamEffects.TouchEffect.ColorProperty, Color.Transparent);
            referenceLayout.SetBinding(XamEffects.Commands.TapProperty, "ShowRefCommand");
            referenceLayout.SetValue(XamEffects.Commands.TapParameterProperty, "timeline");
            referenceLayout.Children.Add(new FFImageLoading.Forms.CachedImage
            {
                CacheType = FFImageLoading.Cache.CacheType.Disk,
                Source = "imagelink.png",
                HeightRequest = 20,
                WidthRequest = 20,
                HorizontalOptions = LayoutOptions.EndAndExpand
            });
            referenceLayout.Children.Add(new Label
            {
                Text = Translate("SeeRef"),
                TextDecorations = TextDecorations.Underline,
                FontFamily = GetResource<string>("PoppinsSemiBold"),
                FontSize = GetResource<double>("FontSize18"),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = Color.White,
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center
            });
            topGrid.Children.Add(referenceLayout);

            topPanel.Content = topGrid;
            mainLayout.Children.Add(topPanel);

            // Column headers of the contraction list
            var headerGrid = new Grid { VerticalOptions = LayoutOptions.FillAndExpand };
            headerGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            headerGrid.Children.Add(CreateHeaderColumn("starttimer", 0));
            headerGrid.Children.Add(CreateHeaderColumn("endtime", 1));
            headerGrid.Children.Add(CreateHeaderColumn("Length", 2));
            headerGrid.Children.Add(CreateHeaderColumn("Frequency", 3));
            mainLayout.Children.Add(headerGrid);

            // Contraction list
            var listLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(0, 20, 0, 0),
                Spacing = 0
            };
            ListContractionTimer = new ListView
            {
                StyleId = "ListContractionTimer",
                VerticalOptions = LayoutOptions.StartAndExpand,
                BackgroundColor = Color.Transparent,
                SeparatorVisibility = SeparatorVisibility.None,
                HasUnevenRows = true
            };
            ListContractionTimer.SetBinding(ListView.ItemsSourceProperty, "ContractionTimerCollection");
            ListContractionTimer.SetBinding(VisualElement.HeightRequestProperty, "SectionHeight");
            ListContractionTimer.ItemTemplate = new DataTemplate(LoadDataTemplate);
            listLayout.Children.Add(ListContractionTimer);
            mainLayout.Children.Add(listLayout);

            // Start/stop and reset buttons
            var buttonPanel = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(20, 20, 20, 0),
                BackgroundColor = GetResource<Color>("WhiteColor"),
                VerticalOptions = LayoutOptions.EndAndExpand
            };
            var buttonRow = new StackLayout { Orientation = StackOrientation.Horizontal };
            var startStopButton = new Button
            {
                Margin = new Thickness(10, 5),
                CornerRadius = 10,
                BackgroundColor = GetResource<Color>("ButtonColor"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                TextColor = GetResource<Color>("WhiteColor"),
                VerticalOptions = LayoutOptions.EndAndExpand
            };
            startStopButton.SetBinding(Button.TextProperty, "StartStopButtonText");
            startStopButton.SetBinding(Button.CommandProperty, "StartStopCommand");
            buttonRow.Children.Add(startStopButton);
            var resetButton = new Button
            {
                Margin = new Thickness(10, 5),
                CornerRadius = 10,
                BackgroundColor = GetResource<Color>("ResetColor"),
                Text = Translate("Reset"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                TextColor = GetResource<Color>("WhiteColor"),
                VerticalOptions = LayoutOptions.EndAndExpand
            };
            resetButton.SetBinding(Button.CommandProperty, "ResetContractionDataCommand");
            resetButton.SetBinding(VisualElement.IsEnabledProperty, "ResetEnable");
            buttonRow.Children.Add(resetButton);
            buttonPanel.Children.Add(buttonRow);
            mainLayout.Children.Add(buttonPanel);

            mainLayout.Children.Add(new AdBanner
            {
                HeightRequest = 50,
                Size = AdBanner.Sizes.Standardbanner,
                VerticalOptions = LayoutOptions.EndAndExpand
            });

            Content = mainLayout;
        }
    }
}
