/*
 * Plain data holder pairing a numeric range with a page number and item text.
 */
namespace SuperDad.Views
{
    public class RangeTable
    {
        public double MinRange { get; set; }

        public double MaxRange { get; set; }

        public int PageNumber { get; set; }

        public string ItemsInPage { get; set; }
    }
}
