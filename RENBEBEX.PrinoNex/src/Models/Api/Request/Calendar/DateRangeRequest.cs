/*
 * From-To range where IsYearDateRange is true only above 360 days: 364 days gives true, exactly
 * 360 gives false, and a reversed range gives a negative span and false.
 */
using System;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Calendar
{
    public class DateRangeRequest
    {
        public DateTime To { get; set; }

        public DateTime From { get; set; }

        public bool IsYearDateRange { get => (To - From).TotalDays > 360; }
    }
}
