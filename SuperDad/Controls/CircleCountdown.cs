using Xamarin.Forms;

namespace SuperDad.Controls
{
    /// <summary>
    /// The countdown ring: it holds the share of the pregnancy gone by (Progress, 0 to 1) and the
    /// ring's look; the platform renderer draws it.
    /// </summary>
    public class CircleCountdown : View
    {
        public static readonly BindableProperty ProgressProperty =
            BindableProperty.Create(nameof(Progress), typeof(double), typeof(CircleCountdown), 0d);

        public static readonly BindableProperty StrokeWidthProperty =
            BindableProperty.Create(nameof(StrokeWidth), typeof(float), typeof(CircleCountdown), 10f);

        public double Progress
        {
            get { return (double)GetValue(ProgressProperty); }
            set { SetValue(ProgressProperty, value); }
        }

        public float StrokeWidth
        {
            get { return (float)GetValue(StrokeWidthProperty); }
            set { SetValue(StrokeWidthProperty, value); }
        }

        public Color ProgressStartColor { get; set; }
        public Color ProgressEndColor { get; set; }
    }
}
