/*
 * Plain data holder pairing a picture string with two dates.
 */
using System;

namespace SuperDad.Models
{
    public class DashboardModel
    {
        public String Picture { get; set; }
        public DateTime Date { get; set; }
        public DateTime Creation { get; set; }
    }
}
