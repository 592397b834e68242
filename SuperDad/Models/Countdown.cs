/*
 * Counts down to EndDate on the Forms device timer. Each tick updates the bindable RemainTime and
 * raises Ticked while more than a second remains, then raises Completed once.
 */
using System;
using Xamarin.Forms;

namespace SuperDad.Models
{
    public class Countdown : BindableObject
    {
        TimeSpan _remainTime;
        public event Action Completed;
        public event Action Ticked;
        public DateTime EndDate { get; set; }
        public TimeSpan RemainTime
        {
            get { return _remainTime; }
            private set
            {
                _remainTime = value;
                OnPropertyChanged(nameof(RemainTime));
            }
        }
        /// <summary>
        /// Each call starts another timer; seconds sets the tick interval, and the first update
        /// comes after one interval.
        /// </summary>
        public void Start(int seconds = 1)
        {
            Device.StartTimer(System.TimeSpan.FromSeconds(seconds), () =>
            {
                RemainTime = EndDate - DateTime.Now;
                // One second or less counts as done, so an EndDate already past completes on the
                // first tick with a negative RemainTime.
                if (RemainTime.TotalSeconds > 1)
                {
                    Ticked?.Invoke();
                    return true;
                }
                else
                {
                    Completed?.Invoke();
                    return false;
                }
            });
        }
    }
}
