/*
 * Holds a content section for binding: a heading, a heading image, a title image height and the
 * list of sub-headings that lead to articles. The collection starts empty and is observable, so
 * adding sub-headings after construction updates a bound list.
 */
using SuperDad.Resources;
using System.Collections.ObjectModel;
using System.Windows.Input;
using SuperDad.Views;
using Xamarin.Forms;
using SuperDad.Schema;

namespace SuperDad.ViewModels
{
    public class ContentViewModel : BaseViewModel
    {
        string heading = string.Empty;
        public string Heading { get => heading; set => SetProperty(ref heading, value); }

        /// <summary>
        /// Kept as a string, so the view is expected to turn it into an image source.
        /// </summary>
        string headingImage = string.Empty;
        public string HeadingImage { get => headingImage; set => SetProperty(ref headingImage, value); }

        public ContentViewModel()
        {
            // Created here so a bound list never receives null; replacing it later still notifies
            // the view through SetProperty.
            ListSubHeadings = new ObservableCollection<ContentSubHeading>();
        }

        /// <summary>
        /// Kept separate from the heading data, so the height is set by whoever lays out the page,
        /// not computed here.
        /// </summary>
        double titleImageHeight;
        public double TitleImageHeight { get => titleImageHeight; set => SetProperty(ref titleImageHeight, value); }

        ContentSubHeading selectedArticle;
        public ContentSubHeading SelectedArticle { get => selectedArticle; set => SetProperty(ref selectedArticle, value); }

        public ICommand GoToArticlePage
        {
            get => new Xamarin.Forms.Command<string>(async (p) =>
            {

            });
        }

        ObservableCollection<ContentSubHeading> listSubHeadings;
        public ObservableCollection<ContentSubHeading> ListSubHeadings { get => listSubHeadings; set => SetProperty(ref listSubHeadings, value); }
    }
}
