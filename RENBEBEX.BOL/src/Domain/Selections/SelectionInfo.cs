/*
 * Summarizes a selection: its date window and option, the span of dates that hold data, and counts
 * of points, breaches, sample points and variables with data.
 */
using RENBEBEX.BOL.Domain.Enums.Selections;
using System;

namespace RENBEBEX.BOL.Domain.Selections
{
    public class SelectionInfo
    {
        public DateTime SelectionStart { get; set; }

        public DateTime SelectionEnd { get; set; }

        public DateOption DateOption { get; set; }

        public DateTime FirstDataPoint { get; set; }

        public DateTime LastDataPoint { get; set; }

        public int TotalDataPoints { get; set; }

        public int NumberOfThresholdBreachCount { get; set; }

        public int NumberOfSamplePointsWithData { get; set; }

        public int NumberOfVariablesWithData { get; set; }
    }
}
