/*
 * Prepares a list of timeline entries for display: it numbers them and enlarges the entry for the
 * current week. The constructor takes the entries and runs HighlightCurrentWeek. That method
 * continues only when a baby record is stored, and then calls LoadItems once. LoadItems ends by
 * broadcasting "ScrollTimerlineEvent".
 */
using System;
using System.Collections.ObjectModel;
using SuperDad.Configurations;
using SuperDad.Controls;
using SuperDad.Models;
using Xamarin.Forms;

namespace SuperDad.ViewModels
{
    public class TimeLineViewModel : BaseViewModel
    {

        ObservableCollection<TimeLineModel> _timelineEvents;


        public ObservableCollection<TimeLineModel> TimelineEvents
        {
            get
            {
                return _timelineEvents;
            }
            set { SetProperty(ref _timelineEvents, value); }
        }
        /// <summary>
        /// Guards LoadItems so the entries are numbered and highlighted only once. Setting it back
        /// to false allows another pass.
        /// </summary>
        public bool IsLoaded { get; set; }
        int currentWeek;
        public int CurrentWeek
        {
            get
            {
                return currentWeek;
            }
            set
            {
                SetProperty(ref currentWeek, value);
            }
        }

        public TimeLineViewModel(ObservableCollection<TimeLineModel> timelineEvents)
        {
            TimelineEvents = timelineEvents;
            HighlightCurrentWeek();
        }

        bool isVisible = true;
        public bool IsVisible
        {
            get
            {
                return isVisible;
            }
            set
            {
                SetProperty(ref isVisible, value);
            }
        }

        public void HighlightCurrentWeek()
        {
            var babyResult = ConfigurationDatabase.Instance.GetBaby();
            if (babyResult != null)
            {
                // The week number comes from SessionManager. The baby record is only checked for
                // existence.
                CurrentWeek = SessionManager.Instance.CurrentWeek;

                // The busy and hidden flags bracket the synchronous load and are reset right after
                // it finishes.
                IsBusy = true;
                IsVisible = false;

                LoadItems();

                IsVisible = true;
                IsBusy = false;
            }
        }
        public void LoadItems()
        {
            if (!IsLoaded)
            {
                IsLoaded = true;
                int i = 0;
                // Index is 1-based and follows collection order. An entry is highlighted when its
                // Id equals CurrentWeek: for example, CurrentWeek 12 enlarges the entry with Id
                // 12. If no entry matches, none is enlarged, but the message is still sent.
                foreach (var timeline in TimelineEvents)
                {
                    i++;
                    timeline.Index = i;
                    if (timeline.Id == CurrentWeek)
                    {
                        timeline.IsCurrentWeek = true;
                        timeline.ImageMargin = 10;
                        timeline.WeekCountFontSize = 28;
                        timeline.WeekLabelFontSize = 18;
                        timeline.WeekDetailFontSize = 14;
                        timeline.TimeLineImageWidth = 100;
                        timeline.TimeLineCircleWidth = 120;
                    }
                }
                // Sent after every entry has been updated, so a receiver sees the final Index and
                // IsCurrentWeek values.
                MessagingCenter.Send<CommandMessage>(new CommandMessage("Success"), "ScrollTimerlineEvent");
            }
        }
    }
}
