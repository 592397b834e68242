/*
 * Offset range for one item index, filled by TimeLinePage.GetRangeData.
 */
namespace SuperDad.Views
{
    public class ScrollPosition
    {
        public int ItemId { get; set; }

        public double MinRange { get; set; }

        public double MaxRange { get; set; }

        public int PageNumber { get; set; }
    }
}
