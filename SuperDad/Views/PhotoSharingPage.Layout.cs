/*
 * Builds the photo-sharing page entirely in code: InitializeComponent creates the view tree, binds
 * text, images, visibility and commands to the page's BindingContext, and wires clicks and entry
 * focus to handlers kept elsewhere in the partial class. Colors, sizes and fonts come from
 * application resources by key, so a missing key throws while the page is built.
 */
using FFImageLoading.Cache;
using FFImageLoading.Forms;
using SuperDad.Controls;
using Xamarin.Forms;
using Xamarin.Forms.PancakeView;
using Xamarin.Forms.Xaml;
using Application = Xamarin.Forms.Application;

namespace SuperDad.Views
{
    public partial class PhotoSharingPage : ContentPage
    {
        /// <summary>
        /// Assigned in InitializeComponent and then hidden by Entry_Focused, so they must exist
        /// before either entry can take focus.
        /// </summary>
        Label lblBabyName;
        Label lblBabyWeight;
        public PhotoSharingPage()
        {
            InitializeComponent();
        }
        static string Translate(string key)
        {
            return (string)new TranslateExtension { Text = key }.ProvideValue(null);
        }

        /// <summary>
        /// Resource values are fetched by key at build time, so resource changes after construction
        /// are not picked up.
        /// </summary>
        static T GetResource<T>(string key)
        {
            // The ResourceDictionary indexer throws if the key is missing, and the cast throws if
            // the stored value is neither a T nor an OnPlatform<T> (the fonts).
            var value = Application.Current.Resources[key];
            // The font resources are stored as OnPlatform<T>, so their implicit conversion
            // supplies the running platform's value.
            return value is OnPlatform<T> onPlatform ? onPlatform : (T)value;
        }

        static double PlatformButtonHeight()
        {
            // The return converts the OnPlatform to the value for the running platform; both
            // platforms get 50.
            OnPlatform<double> height = new OnPlatform<double> { Android = 50d, iOS = 50d };
            return height;
        }

        /// <summary>
        /// Builds the whole page in code. The sharing and capture sections show or hide through the
        /// IsSharing and IsCapturing bindings.
        /// </summary>
        void InitializeComponent()
        {
            this.SetBinding(NavigationPage.HasNavigationBarProperty, "HasNavBar");
            NavigationPage.SetBackButtonTitle(this, "");

            // Title bar
            var titleLabel = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Text = Translate("PhotoSharing"),
                FontSize = GetResource<double>("FontSize20"),
                TextColor = GetResource<Color>("WhiteColor")
            };
            var titleView = new StackLayout
            {
                Margin = new Thickness(-35, 0, 0, 0),
                Padding = new Thickness(0, 10, 0, 0),
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Children = { titleLabel }
            };
            NavigationPage.SetTitleView(this, titleView);

            // Sharing card
            var cardPhotoRow = new RowDefinition();
            cardPhotoRow.SetBinding(RowDefinition.HeightProperty, "AddPhotoHeight");

            var cardImage = new CachedImage
            {
                CacheType = CacheType.Disk,
                Aspect = Aspect.AspectFill
            };
            Grid.SetRow(cardImage, 0);
            cardImage.SetBinding(CachedImage.SourceProperty, "DisplayImage");
            cardImage.SetBinding(IsVisibleProperty, "ImageSelected");

            var introLabel = new Label { Text = Translate("Introducingbaby") };

            var babyNameLabel = new Label();
            babyNameLabel.SetBinding(Label.TextProperty, "BabyName");
            var birthdayLabel = new Label();
            birthdayLabel.SetBinding(Label.TextProperty, "BirthdayString");
            var birthTimeLabel = new Label();
            birthTimeLabel.SetBinding(Label.TextProperty, "BirthTimeString");
            var separatorLabel = new Label { Text = "|" };
            var babyWeightLabel = new Label();
            babyWeightLabel.SetBinding(Label.TextProperty, "BabyWeight");

            var detailsRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 5,
                Children = { babyNameLabel, birthdayLabel, birthTimeLabel, separatorLabel, babyWeightLabel }
            };

            var cardText = new StackLayout
            {
                Children = { introLabel, detailsRow, new Label { Text = "SuperDad App" } }
            };
            Grid.SetRow(cardText, 1);

            var cardGrid = new Grid
            {
                RowDefinitions = { cardPhotoRow, new RowDefinition { Height = GridLength.Star } }
            };
            cardGrid.Children.Add(cardImage);
            cardGrid.Children.Add(cardText);

            var card = new PancakeView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                CornerRadius = 32,
                Padding = new Thickness(15),
                Content = cardGrid
            };

            var shareIosButton = new Button
            {
                Margin = new Thickness(5, 0),
                CornerRadius = 15,
                BackgroundColor = GetResource<Color>("ButtonColor"),
                Text = Translate("Share"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                TextColor = GetResource<Color>("WhiteColor"),
                VerticalOptions = LayoutOptions.EndAndExpand,
                HeightRequest = PlatformButtonHeight()
            };
            shareIosButton.Clicked += ShareIOS_Clicked;
            shareIosButton.SetBinding(IsVisibleProperty, "ImageSelected");

            var backButton = new Button
            {
                Margin = new Thickness(5, 0),
                CornerRadius = 15,
                BackgroundColor = GetResource<Color>("ButtonColor"),
                Text = Translate("back"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                TextColor = GetResource<Color>("WhiteColor"),
                VerticalOptions = LayoutOptions.EndAndExpand,
                HeightRequest = PlatformButtonHeight()
            };
            backButton.Clicked += Back_Clicked;
            backButton.SetBinding(IsVisibleProperty, "ImageSelected");

            var sharingButtons = new StackLayout
            {
                Padding = new Thickness(15),
                VerticalOptions = LayoutOptions.EndAndExpand,
                Orientation = StackOrientation.Horizontal,
                Children = { shareIosButton, backButton }
            };
            sharingButtons.SetBinding(IsVisibleProperty, "HasNavBar");

            var sharingSection = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children = { card, sharingButtons }
            };
            sharingSection.SetBinding(IsVisibleProperty, "IsSharing");

            // Photo picker
            var photoRow = new RowDefinition();
            photoRow.SetBinding(RowDefinition.HeightProperty, "AddPhotoHeight");

            var selectedImage = new CachedImage
            {
                CacheType = CacheType.Disk,
                Aspect = Aspect.AspectFill
            };
            selectedImage.SetBinding(CachedImage.SourceProperty, "SelectedImageSource");
            selectedImage.SetBinding(IsVisibleProperty, "ImageSelected");

            var addPhotoImage = new CachedImage
            {
                CacheType = CacheType.Disk,
                HeightRequest = 80,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Source = "add_photo.png",
                Margin = new Thickness(0, 80, 0, 0)
            };

            var addPhotoLabel = new Label
            {
                Text = Translate("AddPhotoOfBaby"),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                FontFamily = GetResource<string>("PoppinsSemiBold")
            };

            var addButton = new Button
            {
                BackgroundColor = GetResource<Color>("ButtonColor"),
                TextColor = GetResource<Color>("WhiteColor"),
                FontFamily = GetResource<string>("PoppinsSemiBold"),
                CornerRadius = 20,
                FontSize = 12,
                BorderWidth = 0,
                WidthRequest = 100,
                HeightRequest = 40,
                Text = Translate("Add"),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Padding = new Thickness(0)
            };
            addButton.SetBinding(Button.CommandProperty, "AddPhotoCommand");

            var addPhotoContent = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Children = { addPhotoImage, addPhotoLabel, addButton }
            };

            var addPhotoPanel = new StackLayout { Children = { addPhotoContent } };
            addPhotoPanel.SetBinding(IsVisibleProperty, "AddPhoto");

            var photoGrid = new Grid();
            photoGrid.Children.Add(selectedImage);
            photoGrid.Children.Add(addPhotoPanel);

            var photoInner = new PancakeView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                CornerRadius = 32,
                Content = photoGrid
            };

            var photoInnerHolder = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children = { photoInner }
            };

            var photoFrame = new PancakeView
            {
                CornerRadius = 32,
                BackgroundColor = Color.FromHex("#F1F7FC"),
                Content = photoInnerHolder
            };
            Grid.SetRow(photoFrame, 0);

            var photoFrameGrid = new Grid
            {
                Padding = new Thickness(32, 10, 32, 15),
                RowDefinitions = { photoRow }
            };
            photoFrameGrid.Children.Add(photoFrame);

            var photoSection = new StackLayout
            {
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Children = { photoFrameGrid }
            };

            var changeButton = new Button
            {
                BackgroundColor = GetResource<Color>("ButtonColor"),
                TextColor = GetResource<Color>("WhiteColor"),
                FontFamily = GetResource<string>("PoppinsSemiBold"),
                CornerRadius = 20,
                FontSize = 12,
                BorderWidth = 0,
                HeightRequest = 40,
                Text = Translate("Change"),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Padding = new Thickness(10)
            };
            changeButton.SetBinding(Button.CommandProperty, "AddPhotoCommand");

            var changeSection = new StackLayout
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Padding = new Thickness(20, 0, 0, 0),
                Children = { changeButton }
            };
            changeSection.SetBinding(IsVisibleProperty, "ImageSelected");

            // Baby details form
            var nameCaption = new Label
            {
                Text = Translate("BabyNameAndSurname"),
                VerticalOptions = LayoutOptions.StartAndExpand,
                FontFamily = GetResource<string>("PoppinsRegular"),
                FontSize = GetResource<double>("FontSize18"),
                TextColor = GetResource<Color>("TextGrayColor"),
                HorizontalOptions = LayoutOptions.StartAndExpand
            };

            var nameEntry = new Entry
            {
                FontFamily = GetResource<string>("PoppinsRegular"),
                FontSize = GetResource<double>("FontSize18"),
                TextColor = GetResource<Color>("TextGrayColor")
            };
            nameEntry.SetBinding(Entry.TextProperty, "BabyName");
            nameEntry.Focused += Entry_Focused;

            lblBabyName = new Label
            {
                Text = Translate("PleaseEnterBabyName"),
                TextColor = Color.Red,
                IsVisible = false
            };

            var weightCaption = new Label
            {
                Text = Translate("Weight"),
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                FontFamily = GetResource<string>("PoppinsRegular"),
                FontSize = GetResource<double>("FontSize18"),
                TextColor = GetResource<Color>("TextGrayColor")
            };

            var weightEntry = new Entry
            {
                FontFamily = GetResource<string>("PoppinsRegular"),
                FontSize = GetResource<double>("FontSize18"),
                TextColor = GetResource<Color>("TextGrayColor")
            };
            weightEntry.SetBinding(Entry.TextProperty, "BabyWeight");
            weightEntry.Focused += Entry_Focused;

            var weightSection = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children = { weightCaption, weightEntry }
            };

            var dateCaption = new Label
            {
                Text = Translate("Date"),
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                FontFamily = GetResource<string>("PoppinsRegular"),
                FontSize = GetResource<double>("FontSize18"),
                TextColor = GetResource<Color>("TextGrayColor")
            };

            var datePicker = new DatePicker
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                FontFamily = GetResource<string>("PoppinsRegular"),
                FontSize = GetResource<double>("FontSize18"),
                TextColor = GetResource<Color>("TextGrayColor")
            };
            datePicker.SetBinding(DatePicker.MinimumDateProperty, "MinDate");
            datePicker.SetBinding(DatePicker.MaximumDateProperty, "MaxDate");
            datePicker.SetBinding(DatePicker.DateProperty, "SelectedDate");

            var dateSection = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children = { dateCaption, datePicker }
            };

            var timeCaption = new Label
            {
                Text = Translate("Time"),
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                FontFamily = GetResource<string>("PoppinsRegular"),
                FontSize = GetResource<double>("FontSize18"),
                TextColor = GetResource<Color>("TextGrayColor")
            };

            var timePicker = new TimePicker
            {
                Format = "HH:mm",
                FontFamily = GetResource<string>("PoppinsRegular"),
                FontSize = GetResource<double>("FontSize18"),
                TextColor = GetResource<Color>("TextGrayColor")
            };
            timePicker.SetBinding(TimePicker.TimeProperty, "SelectedTime");

            var timeSection = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children = { timeCaption, timePicker }
            };

            var dateTimeRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children = { dateSection, timeSection }
            };

            lblBabyWeight = new Label
            {
                Text = "Please enter Baby weight",
                TextColor = Color.Red,
                IsVisible = false
            };

            var formSection = new StackLayout
            {
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(30),
                Children = { nameCaption, nameEntry, lblBabyName, weightSection, dateTimeRow, lblBabyWeight }
            };

            var shareButton = new Button
            {
                Margin = new Thickness(5, 0),
                CornerRadius = 15,
                BackgroundColor = GetResource<Color>("ButtonColor"),
                Text = Translate("Share"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                TextColor = GetResource<Color>("WhiteColor"),
                VerticalOptions = LayoutOptions.EndAndExpand,
                HeightRequest = PlatformButtonHeight()
            };
            shareButton.Clicked += Share_Clicked;
            shareButton.SetBinding(IsVisibleProperty, "ImageSelected");

            var shareSection = new StackLayout
            {
                Padding = new Thickness(15),
                VerticalOptions = LayoutOptions.EndAndExpand,
                Children = { shareButton }
            };

            var captureSection = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Children = { photoSection, changeSection, formSection, shareSection }
            };
            captureSection.SetBinding(IsVisibleProperty, "IsCapturing");

            // Page content
            var scrollContent = new StackLayout
            {
                Children = { sharingSection, captureSection }
            };

            var scrollView = new ScrollView
            {
                Padding = new Thickness(0),
                VerticalOptions = LayoutOptions.FillAndExpand,
                Content = scrollContent
            };

            var adBanner = new AdBanner
            {
                HeightRequest = 50,
                Size = AdBanner.Sizes.Standardbanner,
                VerticalOptions = LayoutOptions.EndAndExpand
            };

            Content = new StackLayout
            {
                Children = { scrollView, adBanner }
            };
        }
    }
}
