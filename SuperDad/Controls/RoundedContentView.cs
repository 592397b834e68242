using Xamarin.Forms;

namespace SuperDad.Controls
{
    /// <summary>
    /// A content view with rounded corners, an optional shadow and an optional background
    /// gradient; the platform renderer draws them.
    /// </summary>
    public class RoundedContentView : ContentView
    {
        public double CornerRadius { get; set; }
        public bool HasShadow { get; set; }
        public bool HasBackgroundGradient { get; set; }
        public Color GradientStartColor { get; set; }
        public Color GradientEndColor { get; set; }
    }
}
