/*
 * Feeds the dashboard photo carousel from the stored baby diary. LoadCarousel rebuilds
 * SliderSource as a fresh collection of the diary photos, newest first, followed by one "Add
 * Photo" tile, and adding a photo is handed off through an "AddPhoto" MessagingCenter message.
 */
namespace SuperDad.ViewModels
{
    #region Reference
    using Microsoft.AppCenter.Analytics;
    using Microsoft.AppCenter.Crashes;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.IO;
    using SuperDad.Configurations;
    using SuperDad.Controls;
    using SuperDad.Extensions;
    using SuperDad.Models;
    using SuperDad.Resources;
    using SuperDad.Schema;
    using SuperDad.Services;
    using System;
    using System.Linq;
    using System.Windows.Input;
    using Xamarin.Forms;

    #endregion

    #region DashboardViewModel

    /// <summary>
    /// Dashboard view mode.
    /// </summary>
    public class DashboardViewModel : BaseViewModel
    {
        #region Variables
        private ObservableCollection<CarouselItem> sliderSource;
        /// <summary>
        /// Backing field for SlidePosition, whose setter raises the change itself instead of using
        /// SetProperty.
        /// </summary>
        private double _slidePosition;
        private double part1;
        #endregion

        #region Properties
        public ObservableCollection<CarouselItem> SliderSource
        {
            get
            {
                return this.sliderSource;
            }

            set
            {
                this.SetProperty(ref this.sliderSource, value);
            }
        }

        public double SlidePosition
        {
            get
            {
                return _slidePosition;
            }
            set
            {
                // Only a real change raises PropertyChanged, so setting the same position again
                // notifies nothing.
                if (_slidePosition != value)
                {
                    _slidePosition = value;
                    OnPropertyChanged("SlidePosition");
                }
            }
        }

        public double Part1
        {
            get
            {
                return this.part1;
            }

            set
            {
                this.SetProperty(ref this.part1, value);

            }

        }

        public DashboardViewModel()
        {
            this.Title = "Super Dad";
            // Starts empty so bindings see a collection before LoadCarousel runs.
            this.SliderSource = new ObservableCollection<CarouselItem>();
        }
        #endregion

        #region Methods
        public void LoadCarousel()
        {
            // A new collection replaces the old one, so each load starts from scratch and the view
            // is notified through the SliderSource setter.
            this.SliderSource = new ObservableCollection<CarouselItem>();
            // Diary entries come newest first, ordered by descending Id.
            var photoCollection = ConfigurationDatabase.Instance.GetBabyDiary().OrderByDescending(k => k.Id).ToList();
            if (photoCollection != null && photoCollection.Count > 0)
            {
                foreach (BabyDiary item in photoCollection)
                {
                    // FromStream takes a factory, so each time the image is loaded a new
                    // MemoryStream is opened over the stored bytes.
                    ImageSource imgSource = ImageSource.FromStream(() => new MemoryStream(item.PhotoArray));
                    // PictureDate is formatted as a two-digit day, abbreviated month, four-digit
                    // year and 24-hour time.
                    var carouselItem = new CarouselItem()
                    {
                        Id = item.Id,
                        Title = item.BabyName,
                        Description = item.Caption,
                        ImageSrc = imgSource,
                        PictureDate = item.CreatedDate.ToString("dd MMM yyyy, HH:mm")
                    };
                    this.SliderSource.Add(carouselItem);
                }
            }
            // The "Add Photo" tile is always appended last, so the carousel has at least one item
            // even with no diary entries; AddNew sets it apart from photo items.
            this.SliderSource.Add(new CarouselItem() { Position = 2, ImageSrc = "", Title = "Add Photo", Description = "", PictureDate = "", AddNew = true });
        }

        /// <summary>
        /// Async Event handler add photo command
        /// </summary>
        public ICommand AddPhotoCommand
        {
            get
            {
                return new Command(async () =>
                {
                    try
                    {
                        // Picking and saving the photo is left to the subscriber of the "AddPhoto"
                        // message.
                        MessagingCenter.Send(new CommandMessage("Success"), "AddPhoto");
                    }
                    catch (Exception exp)
                    { }
                });
            }
        }

        /// <summary>
        /// Hnadle for sharing image.
        /// </summary>
        public ICommand ShareSliderImageCommand
        {
            get
            {
                return new Command(async () =>
                {
                });
            }
        }

        /// <summary>
        /// Hnadle to delete image.
        /// </summary>
        public ICommand DeleteSliderImageCommand
        {
            get
            {
                return new Command(async (p) =>
                {
                    try
                    {
                    }
                    catch (Exception exp)
                    { }
                });
            }
        }
        #endregion
    }
    #endregion
}
