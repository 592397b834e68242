/*
 * Drives the pre-birth dashboard: a countdown to the stored due date and the pregnancy progress.
 * LoadAsync calls LoadDetails, which reads the baby record into SuperDad, the BornIn caption and
 * the session, then starts the countdown and subscribes to its events; UnloadAsync unsubscribes.
 * Each tick turns the remaining time into days, hours, minutes, weeks, the current pregnancy week
 * and a 0–1 progress value measured from nine months before the due date. A separate timer only
 * broadcasts a "TimerEvent" message every three seconds, and the navigation commands use the tap
 * lock.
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
	using SuperDad.Services;
	using SuperDad.Views;
	using System;
	using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.Threading.Tasks;
	using System.Timers;
	using System.Windows.Input;
	using Xamarin.Forms;
    #endregion

    #region DashboardBeforeBirthViewModel

    /// <summary>
    /// Dashboard view mode.
    /// </summary>
    public class DashboardBeforeBirthViewModel : BaseViewModel, ITapLockMixin
    {
		#region Variables
		/// <summary>
		/// Null until LoadDetails finds a baby record; Date is the due date and Creation is nine
		/// months earlier, the two ends of the progress span.
		/// </summary>
		private DashboardModel _superDad;
		/// <summary>
		/// Created once in the constructor, so repeated LoadAsync calls restart the same countdown
		/// instance.
		/// </summary>
		private Countdown _countdown;

		private int _days;
		private int _hours;
		private int _weeks;
        private int _minutes;
		private double _progress;
		private string _infotips;
        private string bornIn;
        private bool showWeeks = true;
        private bool enableTimeLine;

        /// <summary>
        /// Static, so all instances share one timer reference; StopTimer acts on the most recently
        /// created one.
        /// </summary>
        static System.Timers.Timer aTimer;
        Stopwatch stopwatch;

        #endregion


        #region Properties      
        TapLockMixinVars ITapLockMixin.TapLockMixinVars { get; set; }

        /// <summary>
        /// Layout sizes and stroke width exposed for binding; code in this class never changes them
        /// after these initial values.
        /// </summary>
        private float strokeWidth = 30f;
		private double row1 = 20f;
        private double row2 = 25f;
        private double row3 = 25f;
        private double row4 = 150f;
        private double row5 = 60f;
        private double row6 = 150f;
        private double part1 = 150f;
        private double part2 = 150f;

		private bool showDays;

        public float StrokeWidth
        {
			get
			{
				return this.strokeWidth;
			}

			set
			{
				this.SetProperty(ref this.strokeWidth, value);
			}
        }

        public double Row1
        {
            get
            {
                return this.row1;
            }

            set
            {
                this.SetProperty(ref this.row1, value);

            }
        }

        public double Row2
        {
            get
            {
                return this.row2;
            }

            set
            {
                this.SetProperty(ref this.row2, value);

            }
        }

        public double Row3
        {
            get
            {
                return this.row3;
            }

            set
            {
                this.SetProperty(ref this.row3, value);

            }
        }

        public double Row4
        {
            get
            {
                return this.row4;
            }

            set
            {
                this.SetProperty(ref this.row4, value);

            }
        }

        public double Row5
        {
            get
            {
                return this.row5;
            }

            set
            {
                this.SetProperty(ref this.row5, value);

            }
        }

        public double Row6
        {
            get
            {
                return this.row6;
            }

            set
            {
                this.SetProperty(ref this.row6, value);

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

        public double Part2
        {
            get
            {
                return this.part2;
            }

            set
            {
                this.SetProperty(ref this.part2, value);

            }
        }

        public DashboardModel SuperDad
		{
			get
			{
				return _superDad;
			}

			set
			{
				this.SetProperty(ref _superDad, value);
			}
		}

		public string Infotips
		{
			get
			{
				return _infotips;
			}

			set
			{
				this.SetProperty(ref _infotips, value);
			}
		}

        public int Days
		{
			get
			{
				return _days;
			}

			set
			{
				this.SetProperty(ref _days, value);
			}
		}

		public int Hours
		{
			get
			{
				return _hours;
			}

			set
			{
				this.SetProperty(ref _hours, value);
			}
		}

		public int Weeks
		{
			get
			{
				return _weeks;
			}

			set
			{
				this.SetProperty(ref _weeks, value);
			}
		}

		public int Minutes
		{
			get
			{
				return _minutes;
			}

			set
			{
				this.SetProperty(ref _minutes, value);
			}
		}

		public double Progress
		{
			get
			{
				return _progress;
			}

			set
			{
				this.SetProperty(ref _progress, value);
			}
		}

        public string BornIn
        {
            get
            {
                return this.bornIn;
            }

            set
            {
                this.SetProperty(ref this.bornIn, value);
            }
        }

        public bool ShowWeeks
        {
            get
            {
                return this.showWeeks;
            }

            set
            {
                this.SetProperty(ref this.showWeeks, value);
            }
        }

        public bool ShowDays
        {
            get
            {
                return this.showDays;
            }

            set
            {
                this.SetProperty(ref this.showDays, value);
            }
        }

        public bool EnableTimeLine
        {
            get
            {
                return this.enableTimeLine;
            }

            set
            {
                this.SetProperty(ref this.enableTimeLine, value);
            }
        }
        #endregion


        #region Constructors
        public DashboardBeforeBirthViewModel()
		{
			_countdown = new Countdown();
            this.Title = "Super Dad";
            this.Infotips = "Info & Tips";
        }
        #endregion


        #region Methods
        /// <summary>
        /// Load Data
        /// </summary>
        /// <returns></returns>
        public override Task LoadAsync()
		{
			this.LoadDetails();
            // LoadDetails must run first; it sets SuperDad only when a baby record exists.
            // Without one the end date stays at its default, so the countdown completes at once.
            if (SuperDad != null)
                _countdown.EndDate = SuperDad.Date;
			_countdown.Start(1);
			// Handlers are added on every LoadAsync, so each call must be matched by an
			// UnloadAsync, or ticks would be handled more than once.
			_countdown.Ticked += OnCountdownTicked;
			_countdown.Completed += OnCountdownCompleted;

			return base.LoadAsync();
		}


		/// <summary>
		/// Un loadasync
		/// </summary>
		/// <returns></returns>
		public override Task UnloadAsync()
		{
			_countdown.Ticked -= OnCountdownTicked;
			_countdown.Completed -= OnCountdownCompleted;

			return base.UnloadAsync();
		}

    //Behaviour for when ticked
    private void OnCountdownTicked()
    {
      // Example: 17 days 5 h 20 min remaining gives Days 17, Hours 6 and Minutes 20; Hours is
      // positive, so Days is rounded up to 18, and Weeks becomes 18 / 7 = 2.
      Days = _countdown.RemainTime.Days;
      // The +1 makes Hours at least 1 whenever the remaining time is not negative, so the check
      // below then rounds Days up.
      Hours = _countdown.RemainTime.Hours + 1;
      Minutes = _countdown.RemainTime.Minutes;
      if (Hours > 0)
        Days = Days + 1;
      Weeks = Days / 7;
      // Weeks counts whole weeks left, so the current week counts down from 40: with 2 weeks left
      // it is week 38.
      SessionManager.Instance.CurrentWeek = 40 - Weeks;

      // Progress is the elapsed share of the span from Creation to the due date: with 270 days in
      // the span and 27 days left, 1 - 0.1 = 0.9.
      var total = (SuperDad.Date - SuperDad.Creation).TotalSeconds;
      var remainingShare = _countdown.RemainTime.TotalSeconds / total;
      Progress = 1 - remainingShare;
      EnableTimeLine = true;
    }

    //Behaviour for when completed
    private void OnCountdownCompleted()
    {
      // On completion every counter is zero and progress is full, so CurrentWeek becomes 40.
      Days = 0;
      Hours = 0;
      Minutes = 0;
      Weeks = 0;
      Progress = 1;
      SessionManager.Instance.CurrentWeek = 40 - Weeks;
      EnableTimeLine = true;
    }

   
    public void StartTimer()
        {
            // Fires every three seconds and repeats until StopTimer runs; each tick only
            // broadcasts a message.
            aTimer = new System.Timers.Timer(3000);
            aTimer.Elapsed += OnTimedEvent;
            aTimer.AutoReset = true;
            aTimer.Enabled = true;
            this.stopwatch = new Stopwatch();
            this.stopwatch.Start();
        }

        /// <summary>
        /// Stop Timer
        /// </summary>
        public void StopTimer()
        {
            // Exceptions are swallowed, so calling this before StartTimer ends without an error.
            try
            {
                this.stopwatch.Stop();
                aTimer.Stop();
                aTimer.Dispose();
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
            // Subscribers to "TimerEvent" do the periodic work; the message carries only a fixed
            // "Success" payload.
            MessagingCenter.Send(new CommandMessage("Success"), "TimerEvent");
        }
   
    void LoadDetails()
    {
      var baby = ConfigurationDatabase.Instance.GetBaby();
      if (baby != null)
      {
        var date = baby.BabyDueDate;
        // The name is trimmed and wrapped in single spaces so it can sit between other words; an
        // empty or null name becomes a single space.
        var babyName = string.IsNullOrEmpty(baby.BabyName) ? " " : " " + baby.BabyName.Trim() + " ";
        // Without a name the caption is AppResource.thebaby, a space and AppResource.BornIn; with
        // a name it is the spaced name followed by AppResource.BornIn.
        if (string.IsNullOrEmpty(baby.BabyName)) {
          this.BornIn = $"{AppResource.thebaby}{babyName}{AppResource.BornIn}";
        }
        else
          this.BornIn = $"{babyName}{AppResource.BornIn}";
        SuperDad = new DashboardModel()
        {
          Picture = "DashboardCenter",
          Date = date,
          Creation = date.AddMonths(-9)
        };
        // The session receives the spaced name, the gender and the due date.
        SessionManager.Instance.BabyName = babyName;
        SessionManager.Instance.Gender = baby.Gender;
        SessionManager.Instance.BabyDueDate = baby.BabyDueDate;
      }
      else
      {
        // With no baby record only the caption is set; SuperDad keeps its previous value, which is
        // null on first load.
        this.BornIn = "Baby will be born in";
      }
    }
        #endregion

        #region Commands


        /// <summary>
        /// Command to Baby Born
        /// </summary>
        public ICommand BabyBornCommand
        {
            get
            {
                return new Command(async (obj) =>
                {
                    try
                    {
                        // The view model only announces the birth; the "BabyBorn" subscriber does
                        // the actual work.
                        MessagingCenter.Send(new CommandMessage("Success"), "BabyBorn");
                    }
                    catch (Exception E1)
                    { }
                });
            }
        }

        /// <summary>
        /// Command To show the time line
        /// </summary>
        public ICommand ShowTimeLineCommand
        {
            get
            {
                return new Command(async (e) =>
                {
                    try
                    {
                        // The tap lock blocks repeated taps while the timeline page is built and
                        // pushed; IsBusy covers the same span.
                        if (this.AcquireTapLock())
                        {
                            this.IsBusy = true;
                            // The timeline items from TimeLineService are copied into a new
                            // observable collection for the page's view model.
                            var timeLineData = new System.Collections.ObjectModel.ObservableCollection<TimeLineModel>(TimeLineService.GetTimeLineData());
                            await Application.Current.MainPage.Navigation.PushAsync(new TimeLinePage(new TimeLineViewModel(timeLineData)));
                            this.IsBusy = false;
                            this.ReleaseTapLock();
                        }
                    }

                    catch (Exception x)
                    {
                        // Failures are reported to App Center crash tracking instead of being
                        // shown.
                        Crashes.TrackError(x);
                    }
                });
            }
        }
        #endregion
    }
	#endregion
}
