/*
 * Counts breaches of one threshold on one day.
 */
#nullable enable
using System.Globalization;

namespace RENBEBEX.BOL.Domain.Data
{
    public class BreachedDataAggregate
    {
        /// <summary>
        /// Concatenates ThresholdId, the year, and the two-digit month and day, then parses the
        /// digits. For example, ThresholdId 12 on 5 March 2020 gives 1220200305.
        /// </summary>
        public long Id => long.Parse($"{ThresholdId}{Date.Year}{Date.Month:00}{Date.Day:00}", CultureInfo.InvariantCulture);
        public DateTime Date { get; set; }
        public int? Importance { get; set; }
        public string? ThresholdName { get; set; }
        public string? LevelType { get; set; }
        public int ThresholdId { get; set; }
        public int Count { get; set; }
    }
}
