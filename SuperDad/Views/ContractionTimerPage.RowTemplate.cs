/*
 * Builds in code the row template for a list of contraction records: a cell with a white
 * selected-item background holding a one-row grid of four equal-width labels, bound to start time,
 * end time, length and frequency. Each label's color, size and font come from resources looked up
 * on the page first, then on the application, so those keys must exist before the template is
 * built.
 */
using System;
using SuperDad.Controls;
using Xamarin.Forms;

namespace SuperDad.Views
{
    public partial class ContractionTimerPage : ContentPage
    {
        private object LoadDataTemplate()
        {
            var cell = new CustomViewCell();
            cell.SetValue(CustomViewCell.SelectedItemBackgroundColorProperty, Color.White);

            var grid = new Grid
            {
                Padding = new Thickness(10d, 0d, 5d, 0d)
            };
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            // Four Star columns split the width evenly, a quarter per label, so column indexes
            // passed below must stay within 0 to 3.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            grid.Children.Add(CreateCellLabel("StartTimeValue", 0));
            grid.Children.Add(CreateCellLabel("EndTimeValue", 1));
            grid.Children.Add(CreateCellLabel("length", 2));
            grid.Children.Add(CreateCellLabel("Frequency", 3));

            cell.View = grid;
            return cell;
        }

        private Label CreateCellLabel(string path, int column)
        {
            var label = new Label();
            label.SetBinding(Label.TextProperty, new Binding(path));
            Grid.SetRow(label, 0);
            Grid.SetColumn(label, column);
            // The casts require each resource to hold exactly that type; any other type throws
            // InvalidCastException.
            label.TextColor = (Color)FindStaticResource("BlackColor");
            label.FontSize = (double)FindStaticResource("FontSize14");
            label.FontFamily = (OnPlatform<string>)FindStaticResource("PoppinsSemiBold");
            return label;
        }

        private object FindStaticResource(string key)
        {
            object value;
            // A key defined on the page wins over the application's.
            if (Resources != null && Resources.TryGetValue(key, out value))
                return value;
            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            throw new InvalidOperationException("StaticResource not found for key " + key);
        }
    }
}
