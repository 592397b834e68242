/*
 * Holds one baby-name record (numeric id, gender string, Name, Name_IT and Name_ES strings, a
 * selection flag and an image string) as properties whose setters each pass their backing field by
 * reference to the inherited SetProperty.
 */
using SuperDad.ViewModels;

namespace SuperDad.Models
{
    /// <summary>
    /// Adds no logic beyond storing values; any reaction to a change comes from SetProperty.
    /// </summary>
    public class BabyNameModel : BaseViewModel
    {
        long id;
        public long Id
        {
            set { SetProperty(ref id, value); }
            get { return id; }
        }

        bool isSelected;
        public bool IsSelected
        {
            set { SetProperty(ref isSelected, value); }
            get { return isSelected; }
        }

        string gender;
        public string Gender
        {
            set { SetProperty(ref gender, value); }
            get { return gender; }
        }

        string name;
        public string Name
        {
            set { SetProperty(ref name, value); }
            get { return name; }
        }

        string name_IT;
        public string Name_IT
        {
            set { SetProperty(ref name_IT, value); }
            get { return name_IT; }
        }

        string name_ES;
        public string Name_ES
        {
            set { SetProperty(ref name_ES, value); }
            get { return name_ES; }
        }

        /// <summary>
        /// Nothing here links CheckImage to IsSelected, so callers must set each one themselves.
        /// </summary>
        string checkImage;
        public string CheckImage
        {
            set { SetProperty(ref checkImage, value); }
            get { return checkImage; }
        }
    }
}
