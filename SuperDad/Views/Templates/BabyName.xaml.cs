/*
 * Removes this baby-name view from its parent StackLayout when its rounded control is tapped, then
 * marks that name as unselected in the configuration database.
 */
using System;
using System.Collections.Generic;

using SuperDad.Configurations;


using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SuperDad.Views.Templates
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BabyName : ContentView
    {
        public BabyName()
        {
            InitializeComponent();
        }

        private void ImageButton_Clicked(object sender, EventArgs e)
        {
            var roundedContentView = sender as Controls.RoundedContentView;
            // Walks up four parent levels from the tapped control to reach the enclosing BabyName,
            // so this depends on the XAML nesting depth staying the same.
            var parentTemplate = roundedContentView.Parent.Parent.Parent.Parent as BabyName;
            var parentStackLayout = parentTemplate.Parent as StackLayout;

            parentStackLayout.Children.Remove(parentTemplate);

            // The tap gesture's parameter carries the name's id, converted to long for the
            // database lookup.
            var parameter = ((TappedEventArgs)e).Parameter;
            var babyName = ConfigurationDatabase.Instance.GetBabyNameById(Convert.ToInt64(parameter));
            babyName.IsSelected = false;

            ConfigurationDatabase.Instance.UpdateBabyName(babyName);
        }
    }
}
