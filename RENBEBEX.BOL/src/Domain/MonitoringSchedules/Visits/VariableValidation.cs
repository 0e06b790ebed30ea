/*
 * Holds validation values for one variable at one sample point: physical and expected minimum and
 * maximum, plus the last and next readings as both text and number. Clone uses MemberwiseClone,
 * which gives an independent copy because every member is a nullable value type or an immutable
 * string.
 */
using System;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules.Visits
{
    public class VariableValidation : ICloneable
    {
        public int? SamplePointId { get; set; }

        public int? VariableId { get; set; }

        public double? PhysicalMin { get; set; }

        public double? PhysicalMax { get; set; }

        public double? LastReadingValue { get; set; }

        public string LastReading { get; set; }

        public double? NextReadingValue { get; set; }

        public string NextReading { get; set; }

        public double? MinExpected { get; set; }

        public double? MaxExpected { get; set; }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
