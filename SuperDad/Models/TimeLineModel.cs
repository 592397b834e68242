/*
 * Bindable state for one timeline row: an image, font sizes and widths with preset starting
 * values, plus visibility flags. Each of these raises change notifications through SetProperty.
 */
using SuperDad.ViewModels;
using System;

namespace SuperDad.Models
{
    public class TimeLineModel : BaseViewModel
    {
        /// <summary>
        /// These starting values hold until the setters below replace them, so a row renders with
        /// sensible sizes without any setup.
        /// </summary>
        int weekCountFontSize = 20;
        int weekLabelFontSize = 14;
        int weekDetailFontSize = 10;
        int timeLineImageWidth = 80;
        int timeLineCircleWidth = 100;
        /// <summary>
        /// ShowCircle starts true, while IsVisible and IsCurrentWeek start false and ImageMargin
        /// starts at 0.
        /// </summary>
        bool showCircle = true;

        /// <summary>
        /// Id and Index are plain properties with no change notification.
        /// </summary>
        public int Id { get; set; }
        public int Index { get; set; }
        string timeLineImage;
        /// <summary>
        /// TimeLineImage starts null until set.
        /// </summary>
        public string TimeLineImage { get { return timeLineImage; } set { SetProperty(ref timeLineImage, value); } }

        public int WeekCountFontSize { get { return weekCountFontSize; } set { SetProperty(ref weekCountFontSize, value); } }
        public int WeekLabelFontSize { get { return weekLabelFontSize; } set { SetProperty(ref weekLabelFontSize, value); } }
        public int WeekDetailFontSize { get { return weekDetailFontSize; } set { SetProperty(ref weekDetailFontSize, value); } }
        public int TimeLineImageWidth { get { return timeLineImageWidth; } set { SetProperty(ref timeLineImageWidth, value); } }
        public int TimeLineCircleWidth { get { return timeLineCircleWidth; } set { SetProperty(ref timeLineCircleWidth, value); } }

        /// <summary>
        /// WeekCount and Detail don't notify, so changing them after binding does not refresh the
        /// UI.
        /// </summary>
        public string WeekCount { get; set; }
        public string Detail { get; set; }

        bool isVisible;
        public bool IsVisible { get { return isVisible; } set { SetProperty(ref isVisible, value); } }
        public bool ShowCircle { get { return showCircle; } set { SetProperty(ref showCircle, value); } }
        bool isCurrentWeek;
        public bool IsCurrentWeek { get { return isCurrentWeek; } set { SetProperty(ref isCurrentWeek, value); } }

        int imageMargin;
        public int ImageMargin { get { return imageMargin; } set { SetProperty(ref imageMargin, value); } }
    }
}
