/*
 * Either end may be null, and nothing checks that Start precedes End.
 */
using System;

namespace RENBEBEX.PrinoNex.Models.Responses.Calendar;

public class DateRangeResponse
{
    public DateTime? Start { get; set; }
    public DateTime? End { get; set; }
}
