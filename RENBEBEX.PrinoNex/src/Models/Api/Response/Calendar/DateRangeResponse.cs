/*
 * A date range whose start and end are each nullable, so either one may be null.
 */
using System;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Calendar
{
    public class DateRangeResponse
    {
        public DateTime? Start { get; set; }

        public DateTime? End { get; set; }
    }
}
