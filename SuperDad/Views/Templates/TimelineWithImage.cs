/*
 * Builds one timeline row in code. The week's picture sits on the left. On the right, the week
 * label is preceded by a blue dot and sits above the detail text. The picture width, its margin
 * and both font sizes also come from bindings, so the bound model sizes each row.
 */
using Xamarin.Forms;

namespace SuperDad.Views.Templates
{
    /// <summary>
    /// One week of the timeline: its picture, title and text, with a mark on the current week.
    /// Binds to a TimeLineModel.
    /// </summary>
    public class TimelineWithImage : ContentView
    {
        public TimelineWithImage()
        {
            var image = new Image { Aspect = Aspect.AspectFit };
            image.SetBinding(Image.SourceProperty, "TimeLineImage");
            // The width comes from the model, and AspectFit then scales the picture to fit that
            // width without cropping.
            image.SetBinding(WidthRequestProperty, "TimeLineImageWidth");
            image.SetBinding(MarginProperty, "ImageMargin");

            // The dot hides when IsCurrentWeek is false, and a hidden child takes no space in the
            // stack, so the week label then starts at the column's left edge.
            var currentWeek = new Label { Text = "●", TextColor = Color.FromHex("#2579E6") };
            currentWeek.SetBinding(IsVisibleProperty, "IsCurrentWeek");

            var week = new Label { FontAttributes = FontAttributes.Bold };
            week.SetBinding(Label.TextProperty, "WeekCount");
            week.SetBinding(Label.FontSizeProperty, "WeekCountFontSize");

            var detail = new Label();
            detail.SetBinding(Label.TextProperty, "Detail");
            detail.SetBinding(Label.FontSizeProperty, "WeekDetailFontSize");

            Content = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Padding = new Thickness(10),
                Children =
                {
                    image,
                    new StackLayout
                    {
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        Children = { new StackLayout { Orientation = StackOrientation.Horizontal, Children = { currentWeek, week } }, detail }
                    }
                }
            };
        }
    }
}
