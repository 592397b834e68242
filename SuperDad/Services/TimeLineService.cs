/*
 * Builds a fixed list of timeline entries, one for each week from 4 to 40. Each entry pairs an Id
 * with an image file name and two strings read from AppResource. Nothing is stored: each call to
 * the static GetTimeLineData creates a new list of 37 TimeLineModel objects in ascending Id order,
 * so callers may sort, filter or change it without affecting later calls. In every entry, the Id,
 * the number in the image name and the AppResource member suffixes all carry the same week number.
 */
using System.Collections.Generic;
using SuperDad.Models;
using SuperDad.Resources;
namespace SuperDad.Services
{
    /// <summary>
    /// Has no fields and no instance members; GetTimeLineData is static and is called on the type
    /// itself.
    /// </summary>
    public class TimeLineService
    {
        /// <summary>
        /// Returns 37 entries in ascending Id order, week 4 first and week 40 last. The list index
        /// of a week is its Id minus 4, so week 12 is at index 8.
        /// </summary>
        public static List<TimeLineModel> GetTimeLineData()
        {
            // Created fresh on each call, so the caller owns the returned list and no entry built
            // by one call is shared with another.
            var requestData = new List<TimeLineModel>();
            // Index 0. No entries exist for weeks 1 to 3, so a search by an Id below 4 or above 40
            // finds nothing. WeekCount and Detail are read from AppResource each time this method
            // runs.
            requestData.Add(new TimeLineModel
            {
                Id = 4,
                TimeLineImage = "week_4.jpg",
                WeekCount = AppResource.week4,
                Detail = AppResource.Desc4
            });
            // Index 1. Each entry sets the same four properties, so adding a week means adding one
            // more block of this shape in Id order, keeping the Id-minus-4 index mapping.
            requestData.Add(new TimeLineModel
            {
                Id = 5,
                TimeLineImage = "week_5.jpg",
                WeekCount = AppResource.week5,
                Detail = AppResource.Desc5
            });
            requestData.Add(new TimeLineModel
            {
                Id = 6,
                TimeLineImage = "week_6.jpg",
                WeekCount = AppResource.week6,
                Detail = AppResource.Desc6
            });
            // Image names for weeks 7, 8, 9, 11 and 18 begin with a capital W, and all the others
            // begin with a lowercase w; each name is passed on exactly as written here.
            requestData.Add(new TimeLineModel
            {
                Id = 7,
                TimeLineImage = "Week_7.jpg",
                WeekCount = AppResource.week7,
                Detail = AppResource.Desc7
            });
            requestData.Add(new TimeLineModel
            {
                Id = 8,
                TimeLineImage = "Week_8.jpg",
                WeekCount = AppResource.week8,
                Detail = AppResource.Desc8
            });
            requestData.Add(new TimeLineModel
            {
                Id = 9,
                TimeLineImage = "Week_9.jpg",
                WeekCount = AppResource.week9,
                Detail = AppResource.Desc9
            });
            // Index 6. From here on, the week number has two digits in all three places:
            // week_10.jpg, week10 and Desc10. Detail is now assigned before WeekCount, and the two
            // values stay the same.
            requestData.Add(new TimeLineModel
            {
                Id = 10,
                TimeLineImage = "week_10.jpg",
                Detail = AppResource.Desc10,
                WeekCount = AppResource.week10,
            });
            requestData.Add(new TimeLineModel
            {
                Id = 11,
                TimeLineImage = "Week_11.jpg",
                Detail = AppResource.Desc11,
                WeekCount = AppResource.week11,
            });
            requestData.Add(new TimeLineModel
            {
                Id = 12,
                TimeLineImage = "week_12.jpg",
                Detail = AppResource.Desc12,
                WeekCount = AppResource.week12,
            });
            requestData.Add(new TimeLineModel
            {
                Id = 13,
                TimeLineImage = "week_13.jpg",
                Detail = AppResource.Desc13,
                WeekCount = AppResource.week13,
            });
            // Index 10, since 14 minus 4 is 10.
            requestData.Add(new TimeLineModel
            {
                Id = 14,
                TimeLineImage = "week_14.jpg",
                Detail = AppResource.Desc14,
                WeekCount = AppResource.week14,
            });
            requestData.Add(new TimeLineModel
            {
                Id = 15,
                TimeLineImage = "week_15.jpg",
                Detail = AppResource.Desc15,
                WeekCount = AppResource.week15,
            });
            requestData.Add(new TimeLineModel
            {
                Id = 16,
                TimeLineImage = "week_16.jpg",
                Detail = AppResource.Desc16,
                WeekCount = AppResource.week16,
            });
            requestData.Add(new TimeLineModel
            {
                Id = 17,
                TimeLineImage = "week_17.jpg",
                Detail = AppResource.Desc17,
                WeekCount = AppResource.week17,
            });
            // Week 18 at index 14; this is the last image name that starts with a capital W.
            requestData.Add(new TimeLineModel
            {
                Id = 18,
                TimeLineImage = "Week_18.jpg",
                Detail = AppResource.Desc18,
                WeekCount = AppResource.week18,
            });
            requestData.Add(new TimeLineModel
            {
                Id = 19,
                TimeLineImage = "week_19.jpg",
                Detail = AppResource.Desc19,
                WeekCount = AppResource.week19,
            });
            // Week 20 at index 16; this entry and all later ones use the lowercase week_ image
            // prefix.
            requestData.Add(new TimeLineModel
            {
                Id = 20,
                TimeLineImage = "week_20.jpg",
                Detail = AppResource.Desc20,
                WeekCount = AppResource.week20,
            });
            requestData.Add(new TimeLineModel
            {
                Id = 21,
                TimeLineImage = "week_21.jpg",
                Detail = AppResource.Desc21,
                WeekCount = AppResource.week21,
            });
            requestData.Add(new TimeLineModel
            {
                Id = 22,
                TimeLineImage = "week_22.jpg",
                Detail = AppResource.Desc22,
                WeekCount = AppResource.week22,
            });
            requestData.Add(new TimeLineModel
            {
                Id = 23,
                TimeLineImage = "week_23.jpg",
                Detail = AppResource.Desc23,
                WeekCount = AppResource.week23,
            });
            requestData.Add(new TimeLineModel
            {
                Id = 24,
                TimeLineImage = "week_24.jpg",
                Detail = AppResource.Desc24,
                WeekCount = AppResource.week24,
            });
            requestData.Add(new TimeLineModel
            {
                Id = 25,
                TimeLineImage = "week_25.jpg",
                Detail = AppResource.Desc25,
                WeekCount = AppResource.week25,
            });
            // Week 26 at index 22, since 26 minus 4 is 22.
            requestData.Add(new TimeLineModel
            {
                Id = 26,
                TimeLineImage = "week_26.jpg",
                Detail = AppResource.Desc26,
                WeekCount = AppResource.week26,
            });
            requestData.Add(new TimeLineModel
            {
                Id = 27,
                TimeLineImage = "week_27.jpg",
                Detail = AppResource.Desc27,
                WeekCount = AppResource.week27,
            });
            requestData.Add(new TimeLineModel
            {
                Id = 28,
                TimeLineImage = "week_28.jpg",
                Detail = AppResource.Desc28,
                WeekCount = AppResource.week28,
            });
            requestData.Add(new TimeLineModel
            {
                Id = 29,
                TimeLineImage = "week_29.jpg",
                Detail = AppResource.Desc29,
                WeekCount = AppResource.week29,
            });
            requestData.Add(new TimeLineModel
            {
                Id = 30,
                TimeLineImage = "week_30.jpg",
                Detail = AppResource.Desc30,
                WeekCount = AppResource.week30,
            });
            requestData.Add(new TimeLineModel
            {
                Id = 31,
                TimeLineImage = "week_31.jpg",
                Detail = AppResource.Desc31,
                WeekCount = AppResource.week31,
            });
            // Week 32 at index 28; eight entries follow it.
            requestData.Add(new TimeLineModel
            {
                Id = 32,
                TimeLineImage = "week_32.jpg",
                Detail = AppResource.Desc32,
                WeekCount = AppResource.week32,
            });
            requestData.Add(new TimeLineModel
            {
                Id = 33,
                TimeLineImage = "week_33.jpg",
                Detail = AppResource.Desc33,
                WeekCount = AppResource.week33,
            });
            requestData.Add(new TimeLineModel
            {
                Id = 34,
                TimeLineImage = "week_34.jpg",
                Detail = AppResource.Desc34,
                WeekCount = AppResource.week34,
            });
            requestData.Add(new TimeLineModel
            {
                Id = 35,
                TimeLineImage = "week_35.jpg",
                Detail = AppResource.Desc35,
                WeekCount = AppResource.week35,
            });
            requestData.Add(new TimeLineModel
            {
                Id = 36,
                TimeLineImage = "week_36.jpg",
                Detail = AppResource.Desc36,
                WeekCount = AppResource.week36,
            });
            requestData.Add(new TimeLineModel
            {
                Id = 37,
                TimeLineImage = "week_37.jpg",
                Detail = AppResource.Desc37,
                WeekCount = AppResource.week37,
            });
            // Week 38 at index 34; two entries remain after this one.
            requestData.Add(new TimeLineModel
            {
                Id = 38,
                TimeLineImage = "week_38.jpg",
                Detail = AppResource.Desc38,
                WeekCount = AppResource.week38,
            });
            requestData.Add(new TimeLineModel
            {
                Id = 39,
                TimeLineImage = "week_39.jpg",
                Detail = AppResource.Desc39,
                WeekCount = AppResource.week39,
            });
            // Last entry, week 40 at index 36. A later week would be appended after it to keep the
            // Id-minus-4 index mapping.
            requestData.Add(new TimeLineModel
            {
                Id = 40,
                TimeLineImage = "week_40.jpg",
                Detail = AppResource.Desc40,
                WeekCount = AppResource.week40,
            });
            // Always returns the full list of 37 entries; this method never returns null or an
            // empty list.
            return requestData;
        }
    }
}
