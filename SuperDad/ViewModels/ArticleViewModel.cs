/*
 * Carries the content of a single article for binding: headings, images, two description blocks,
 * HTML content, links and an optional video with its poster image. The view model only stores
 * values; whatever opens the article fills these properties, and bindings pick up each change
 * through SetProperty.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace SuperDad.ViewModels
{
    public class ArticleViewModel : BaseViewModel
    {


        double titleImageHeight;
        public double TitleImageHeight { get => titleImageHeight; set => SetProperty(ref titleImageHeight, value); }

        /// <summary>
        /// String fields start as string.Empty rather than null, so a bound label or web view shows
        /// nothing until a value arrives.
        /// </summary>
        string htmlContent = string.Empty;
        public string HtmlContent { get => htmlContent; set => SetProperty(ref htmlContent, value); }

        string heading = string.Empty;
        public string Heading { get => heading; set => SetProperty(ref heading, value); }

        string subHeading = string.Empty;
        public string SubHeading { get => subHeading; set => SetProperty(ref subHeading, value); }

        string articleMainImage = string.Empty;
        public string ArticleMainImage { get => articleMainImage; set => SetProperty(ref articleMainImage, value); }

        string articleSubImage = string.Empty;
        public string ArticleSubImage { get => articleSubImage; set => SetProperty(ref articleSubImage, value); }

        string description1 = string.Empty;
        public string Description1 { get => description1; set => SetProperty(ref description1, value); }

        string description2 = string.Empty;
        public string Description2 { get => description2; set => SetProperty(ref description2, value); }

        /// <summary>
        /// Unlike the string fields it has no initializer; the constructor sets it to an empty list
        /// instead. Adding items to the list raises no change notification, because List does not
        /// report changes, so replace the whole list to refresh the view.
        /// </summary>
        List<string> links;
        public List<string> Links { get => links; set => SetProperty(ref links, value); }

        string videoUrl = string.Empty;
        public string VideoUrl { get => videoUrl; set => SetProperty(ref videoUrl, value); }

        string posterImage = string.Empty;
        public string PosterImage { get => posterImage; set => SetProperty(ref posterImage, value); }

        /// <summary>
        /// Set separately from VideoUrl and PosterImage and never derived from them, so whoever
        /// fills the article must keep the flag and the URL consistent.
        /// </summary>
        bool isVideoAvailable;
        public bool IsVideoAvailable { get => isVideoAvailable; set => SetProperty(ref isVideoAvailable, value); }

        /// <summary>
        /// Likewise not computed from Links; an empty Links with this flag true is possible if the
        /// caller sets it so.
        /// </summary>
        bool isLinkAvailable;
        public bool IsLinkAvailable { get => isLinkAvailable; set => SetProperty(ref isLinkAvailable, value); }

        public ArticleViewModel()
        {
            Links = new List<string>();
           
        }

    }
}
