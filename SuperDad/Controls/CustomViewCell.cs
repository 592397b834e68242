/*
 * A list cell that exposes a bindable selected-item background color for XAML to set; the cell
 * itself only stores the value.
 */
using Xamarin.Forms;

namespace SuperDad.Controls
{
    public class CustomViewCell : ViewCell
    {
        /// <summary>
        /// Two-way by default, so a change made on the cell flows back to a bound source.
        /// </summary>
        public static readonly BindableProperty SelectedItemBackgroundColorProperty =
      BindableProperty.Create("SelectedItemBackgroundColor", typeof(Color), typeof(CustomViewCell), null, BindingMode.TwoWay);

        public Color SelectedItemBackgroundColor
        {
            get { return (Color)GetValue(SelectedItemBackgroundColorProperty); }
            set { SetValue(SelectedItemBackgroundColorProperty, value); }
        }
    }
}
