/*
 * Summarises a selection: the requested start, end and date option, next to the first and last
 * dates actually found, plus counts of data points, threshold breaches, and sample points and
 * variables that have data.
 */
using RENBEBEX.BOL.Domain.Enums.Selection;
using System;

namespace RENBEBEX.BOL.Domain.Selection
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
