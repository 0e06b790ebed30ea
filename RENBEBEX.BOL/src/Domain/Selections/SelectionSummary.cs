/*
 * Summary of a selection's date window, the span holding data, counts of points, breaches, sample
 * points and variables, and who last updated it and when; the update fields are nullable.
 */
namespace RENBEBEX.BOL.Domain.Selections
{
    using RENBEBEX.BOL.Domain.Enums.Selections;
    using System;

    public class SelectionSummary
    {
        public bool IncludeAllDates { get; set; }

        public DateTime SelectionStart { get; set; }

        public DateTime SelectionEnd { get; set; }

        public DateTime FirstDataPoint { get; set; }

        public DateTime LastDataPoint { get; set; }

        public int DataPoints { get; set; }

        public int ThresholdBreaches { get; set; }

        public int SamplePointsWithData { get; set; }

        public int VariablesWithData { get; set; }

        public DateType DateType { get; set; }

        /// <summary>
        /// A stored flag; nothing in this class computes it from DataPoints, so whoever fills the
        /// summary must set it.
        /// </summary>
        public bool IsLargeSelection { get; set; }

        public int? UpdateUserId { get; set; }

        public DateTime? UpdatedDate { get; set; }

        public string? UpdateUsername { get; set; }
    }
}
