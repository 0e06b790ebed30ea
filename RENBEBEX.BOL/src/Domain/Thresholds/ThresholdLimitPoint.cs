using System;
using RENBEBEX.BOL.Domain.Enums.Thresholds;
using Newtonsoft.Json;

namespace RENBEBEX.BOL.Domain.Thresholds
{
    /// <summary>
    /// One point on a limit line for charting, tied to a rule and a date.
    /// </summary>
    public class ThresholdLimitPoint
    {
        public int? ThresholdId { get; set; }

        /// <summary>
        /// Shows where the limits are from. This is far more useful than thresholdid
        /// </summary>
        public int? ThresholdRuleId { get; set; }

        /// <summary>
        /// 1 = Upperlimit, 2 = lowerlimit
        /// </summary>
        public int? LimitType { get; set; }

        public DateTime? LimitDate { get; set; }

        public double? Limit { get; set; }

        /// <summary>
        /// Limit formatted for the user's culture, kept beside the raw number.
        /// </summary>
        public string CulturedLimit { get; set; }

        /// <summary>
        /// Nullable, so "not set" is distinct from false.
        /// </summary>
        public bool? DrawLineAfter { get; set; }

        public string LevelTypeName { get; set; }

        public string ThresholdGridName { get; set; }
    }
}
