/*
 * One dated point on a line or bar series; Value is nullable, so a date may carry no number.
 */
using System;

namespace RENBEBEX.BOL.Domain.Charting
{
    public class ChartCoordinate
    {
        public bool IsEmpty { get; set; }
        public DateTime Date { get; set; }
        public double? Value { get; set; }
        public string CulturedText { get; set; }
    }
}
