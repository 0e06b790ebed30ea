/*
 * Stores a dated reading value; Clone's memberwise copy is fully independent, because DateTime is
 * a value type and strings are immutable.
 */
using System;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules.Visits
{
    public class PreviousReading : ICloneable
    {
        public DateTime Date { get; set; }

        public string Value { get; set; }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
