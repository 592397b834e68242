using Xamarin.Forms;

namespace SuperDad.Models
{
    /// <summary>
    /// One card of the after-birth diary carousel: a stored photo, or the "Add Photo" card
    /// (AddNew).
    /// </summary>
    public class CarouselItem
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public ImageSource ImageSrc { get; set; }
        public string PictureDate { get; set; }
        public double Position { get; set; }
        public bool AddNew { get; set; }

        public bool DisplayImage => !AddNew;
        public bool DisplayTitle => !AddNew && !string.IsNullOrEmpty(Title);
        public bool DisplayDescription => !AddNew && !string.IsNullOrEmpty(Description);
    }
}
