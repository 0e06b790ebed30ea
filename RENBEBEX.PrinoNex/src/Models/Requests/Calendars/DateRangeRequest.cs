/*
 * A From/To date pair with a year-length test.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Calendars
{
    public class DateRangeRequest
    {
        public DateTime To { get; set; }

        public DateTime From { get; set; }

        /// <summary>
        /// True only above 360 days: 1 Jan to 31 Dec is 364 days, so true, while exactly 360 days
        /// gives false. If To precedes From the span is negative, so false.
        /// </summary>
        public bool IsYearDateRange => (To - From).TotalDays > 360;
    }
}
