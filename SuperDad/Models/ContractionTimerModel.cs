/*
 * Holds one contraction's start and end times, with read-only strings formatting each one, e.g.
 * 14:05:09.
 */
using System;

namespace SuperDad.Models
{
    public class ContractionTimerModel
    {
        public int Id { get; set; }
        public DateTime StartTime { get; set; }
        /// <summary>
        /// The colons are escaped so they print literally instead of as the culture's time
        /// separator.
        /// </summary>
        public string StartTimeValue { get { return String.Format("{0:HH\\:mm\\:ss}", StartTime); } }
        public DateTime EndTime { get; set; }
        public string EndTimeValue { get { return String.Format("{0:HH\\:mm\\:ss}", EndTime); } }
        public string length { get; set; }
        public string Frequency { get; set; }
    }
}
