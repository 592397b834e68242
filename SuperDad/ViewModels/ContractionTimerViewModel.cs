/*
 * Times labour contractions and keeps their history in the configuration database. ProcessTimer
 * chooses its action from the Start/Stop button text. A start inserts a new row and runs a
 * stopwatch plus a timer whose callback republishes the elapsed time as hours, minutes and seconds
 * strings. A stop completes the row with its length and the gap since the previous contraction's
 * start, and LoadData rebuilds the bound collection. PreviousStartTime and ContractionTimerId
 * carry state from the start step to the stop step. Reset and scroll requests leave through
 * MessagingCenter messages.
 */
namespace SuperDad.ViewModels
{
    #region Reference
    using Microsoft.AppCenter.Analytics;
    using Microsoft.AppCenter.Crashes;
    using SuperDad.Configurations;
    using SuperDad.Controls;
    using SuperDad.Extensions;
    using SuperDad.Models;
    using SuperDad.Resources;
    using SuperDad.Schema;
    using SuperDad.Services;
    using SuperDad.Views;
    using System;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Timers;
    using System.Windows.Input;
    using Xamarin.Forms;
    #endregion
    #region ContractionTimerViewModel

    /// <summary>
    /// Contraction timer view model.
    /// </summary>
    public class ContractionTimerViewModel : BaseViewModel, ITapLockMixin
    {
        #region Variables
        private ObservableCollection<ContractionTimerModel> contractionTimerCollection;
        #endregion

        #region Properties
        public DateTime StartTime { get; set; }

        public DateTime StopTime { get; set; }
        /// <summary>
        /// Start time of the newest stored contraction, captured when the next one starts; while it
        /// is null or DateTime.MinValue, the stop step records a frequency of "00:00".
        /// </summary>
        public DateTime? PreviousStartTime { get; set; }

        /// <summary>
        /// ProcessTimer sets this to false when timing starts and back to true when it stops.
        /// </summary>
        public bool ResetEnable
        {
            get
            {
                return this.resetEnable;
            }

            set
            {
                this.SetProperty(ref this.resetEnable, value);
            }
        }

        /// <summary>
        /// The whole elapsed time as "hh:mm:ss", written by the timer callback together with the
        /// three split parts below.
        /// </summary>
        public string TimerElapsed
        {
            get
            {
                return this.timerElapsed;
            }

            set
            {
                this.SetProperty(ref this.timerElapsed, value);
            }
        }

        public string Seconds
        {
            get
            {
                return this.seconds;
            }

            set
            {
                this.SetProperty(ref this.seconds, value);
            }
        }

        public string Minutes
        {
            get
            {
                return this.minutes;
            }

            set
            {
                this.SetProperty(ref this.minutes, value);
            }
        }

        public string Hours
        {
            get
            {
                return this.hours;
            }

            set
            {
                this.SetProperty(ref this.hours, value);
            }
        }

        /// <summary>
        /// Plain auto-property set by StartTimer and cleared by StopTimer; unlike the properties
        /// above, it raises no change notification.
        /// </summary>
        public bool IsTimerRunning { get; set; }

        public ObservableCollection<ContractionTimerModel> ContractionTimerCollection
        {
            get
            {
                return contractionTimerCollection;
            }

            set
            {
                this.SetProperty(ref this.contractionTimerCollection, value);
            }
        }

        TapLockMixinVars ITapLockMixin.TapLockMixinVars { get; set; }


        #endregion

        #region Private Members
        private bool resetEnable = true;
        private string timerElapsed = string.Empty;
        private string seconds = "00";
        private string minutes = "00";
        private string hours = "00";

        /// <summary>
        /// Static, so all instances of this view model share one timer reference; a later
        /// StartTimer overwrites it, and StopTimer acts on whichever timer was created last.
        /// </summary>
        static System.Timers.Timer aTimer;
        Stopwatch stopwatch;
        #endregion
         
        #region Constructors

        public ContractionTimerViewModel()
        {
            this.ContractionTimerCollection = new ObservableCollection<ContractionTimerModel>();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Timer start count
        /// </summary>
        private void StartTimer()
        {
            this.StartTime = DateTime.Now;
            // A 1 ms interval with AutoReset makes the callback fire continually; the displayed
            // values come from the stopwatch, so they change only once per elapsed second however
            // often it fires.
            aTimer = new System.Timers.Timer(1);
            aTimer.Elapsed += OnTimedEvent;
            aTimer.AutoReset = true;
            aTimer.Enabled = true;
            // A fresh stopwatch on each start makes the display restart from zero for every
            // contraction.
            this.stopwatch = new Stopwatch();
            this.stopwatch.Start();
            this.IsTimerRunning = true;
        }

        /// <summary>
        /// Stop Timer
        /// </summary>
        public void StopTimer()
        {
            try
            {
                this.StopTime = DateTime.Now;
                // If StartTimer never ran, stopwatch and aTimer are null and the exception is
                // swallowed, leaving IsTimerRunning unchanged.
                this.stopwatch.Stop();
                aTimer.Stop();
                aTimer.Dispose();
                this.IsTimerRunning = false;
            }
            catch
            { }
        }

        /// <summary>
        /// On Timed Event for timer
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            // Example: an elapsed 1:02:03.4 formats as "01:02:03" and splits into Hours "01",
            // Minutes "02" and Seconds "03"; hh is only the hours component, so whole days are
            // dropped.
            var time = stopwatch.Elapsed.ToString(@"hh\:mm\:ss");
            string[] times = time.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
            this.Seconds = times[2];
            this.Minutes = times[1];
            this.Hours = times[0];
            this.TimerElapsed = time;
        }

        // Button text.
        private string startStopButtonText = AppResource.start;

        public string StartStopButtonText
        {
            get
            {
                return this.startStopButtonText;
            }

            set
            {
                this.SetProperty(ref this.startStopButtonText, value);
            }
        }

        /// <summary>
        /// Id of the row inserted on start, read back on stop to find the row to complete.
        /// </summary>
        public int ContractionTimerId { get; set; }

        /// <summary>
        /// Show contraction reference page command.
        /// </summary>
        public ICommand ShowRefCommand
        {
            get
            {
                return new Command(async (e) =>
                {
                    // The tap lock stops repeated taps from pushing the reference page more than
                    // once; it is released after the push completes.
                    if (this.AcquireTapLock())
                    {
                        await Application.Current.MainPage.Navigation.PushAsync(new ContractionReference(new ContractionRefViewModel()));
                        this.ReleaseTapLock();
                    }
                });
            }
        }

        /// <summary>
        /// Reset Contraction timer.
        /// </summary>
        public ICommand ResetContractionDataCommand
        {
            get
            {
                return new Command(async (e) =>
                {
                    try
                    {
                        // With the previous start cleared, the next stop records frequency "00:00"
                        // unless the following start finds stored rows again; clearing the stored
                        // data is left to whoever receives the "ResetContractionData" message.
                        PreviousStartTime = null;
                        MessagingCenter.Send(new CommandMessage("Success"), "ResetContractionData");
                    }
                    catch (Exception e1)
                    { }
                });
            }
        }

        /// <summary>
        /// Process Contraction Timer
        /// </summary>
        public void ProcessTimer()
        {
            try
            {
                // Start branch: disables reset, remembers the newest stored contraction's start,
                // inserts a placeholder row and starts timing.
                if (StartStopButtonText == AppResource.start)
                {
                    ResetEnable = false;
                    var contractionTimeList = ConfigurationDatabase.Instance.GetContractionTime();
                    if (contractionTimeList.Count > 0)
                    {
                        // The highest Id is taken as the most recent contraction; its start time
                        // becomes the reference for this contraction's frequency.
                        var lastRecord = contractionTimeList.OrderByDescending(k => k.Id).FirstOrDefault();
                        PreviousStartTime = lastRecord.StartTime;
                    }
                    // Start and end are both now, and length and frequency stay empty until the
                    // stop branch fills them in.
                    var contractionData = new SuperDad.Schema.ContractionTimer() { StartTime = DateTime.Now, EndTime = DateTime.Now, length = string.Empty, Frequency = string.Empty };
                    ConfigurationDatabase.Instance.AddContractionTime(contractionData);
                    // The Id is read after the insert so the stop branch can fetch this same row.
                    this.ContractionTimerId = contractionData.Id;
                    this.StartTimer();
                    StartStopButtonText = AppResource.Stop;
                }
                else
                {
                    // Stop branch: stops the timer, completes the stored row and reloads the list.
                    ResetEnable = true;
                    this.StopTimer();
                    var contractionData = ConfigurationDatabase.Instance.GetContractionTimeById(this.ContractionTimerId);
                    // Length runs from the row's stored start to now, measured in whole seconds by
                    // CalculateTimeDiff.
                    contractionData.length = CalculateTimeDiff(DateTime.Now, contractionData.StartTime);
                    string frequency = "00:00";
                    // Frequency is the gap from the previous contraction's start to this one's;
                    // with no previous start it stays "00:00".
                    if (PreviousStartTime != null && PreviousStartTime != DateTime.MinValue)
                    {
                        frequency = CalculateTimeDiff(contractionData.StartTime, PreviousStartTime.Value);
                    }
                    contractionData.Frequency = frequency;
                    contractionData.EndTime = DateTime.Now;
                    ConfigurationDatabase.Instance.UpdateContractionTime(contractionData);
                    StartStopButtonText = AppResource.start;
                    // Reloading shows the completed row and, through LoadData, asks the page to
                    // scroll to the bottom.
                    LoadData();
                }
            }
            catch (Exception e)
            { }
        }

        /// <summary>
        /// command for start, stop button.
        /// </summary>
        public ICommand StartStopCommand
        {
            get
            {
                return new Command(async (e) =>
                {
                    try
                    {
                        this.ProcessTimer();
                    }
                    catch (Exception e1)
                    { }

                });
            }
        }

        /// <summary>
        /// Calculate The time defference.
        /// </summary>
        /// <param name="newTime"></param>
        /// <param name="oldTime"></param>
        /// <returns></returns>
        private static string CalculateTimeDiff(DateTime newTime, DateTime oldTime)
        {
            // Both times are cut to whole seconds before subtracting, so fractions cannot carry
            // into the result: 10:05:30.7 minus 10:02:10.2 becomes 10:05:30 minus 10:02:10, which
            // is 3 min 20 s, giving "03:20".
            DateTime newWholeSeconds = new DateTime(newTime.Year, newTime.Month, newTime.Day, newTime.Hour, newTime.Minute, newTime.Second);
            DateTime oldWholeSeconds = new DateTime(oldTime.Year, oldTime.Month, oldTime.Day, oldTime.Hour, oldTime.Minute, oldTime.Second);
            TimeSpan difference = newWholeSeconds - oldWholeSeconds;
            // Minutes count the whole gap, hours included; a gap of 1 h 5 min shows as "65:00".
            return $"{(int)difference.TotalMinutes:D2}:{difference:ss}";
        }

        /// <summary>
        /// Add leading zero to the timer
        /// </summary>
        /// <param name="secs"></param>
        /// <returns></returns>
        private static string PaddingLeftZero(int secs)
        {
            int hours = secs / (60 * 60);
            int mins = (secs % (60 * 60)) / 60;
            secs %= 60;
            return $"{mins:D2}:{secs:D2}";
        }

        /// <summary>
        /// Load Data
        /// </summary>
        public void LoadData()
        {
            var contractionRows = ConfigurationDatabase.Instance.GetContractionTime();
            // The collection is cleared and refilled rather than replaced, so the same bound
            // instance receives the updates; rows are added in the order the database returns
            // them.
            this.ContractionTimerCollection.Clear();
            for (int i = 0; i < contractionRows.Count; i++)
            {
                this.ContractionTimerCollection.Add(new ContractionTimerModel()
                {
                    Id = contractionRows[i].Id,
                    EndTime = contractionRows[i].EndTime,
                    Frequency = contractionRows[i].Frequency,
                    length = contractionRows[i].length,
                    StartTime = contractionRows[i].StartTime
                });
            }
            // Sent after every reload so that a subscriber can move the list to its last row.
            MessagingCenter.Send(new CommandMessage("Success"), "ScrollToBottom");
        }
        #endregion
    }
    #endregion
}
