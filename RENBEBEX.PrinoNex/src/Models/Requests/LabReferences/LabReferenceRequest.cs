/*
 * Carries a lab reference record: its required reference, optional links to sample point, type,
 * data source and template, analysis and reporting state, dates, text details, user-defined
 * values, last update details and linked document ids.
 */
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Requests.LabReferences
{
    public class LabReferenceRequest
    {
        public int Id { get; set; }

        /// <summary>
        /// Required, so every object initializer must set LabRef.
        /// </summary>
        public required string LabRef { get; set; }

        /// <summary>
        /// These links are nullable ints, null when not given.
        /// </summary>
        public int? SamplePointId { get; set; }

        public int? SampleTypeId { get; set; }

        public int? DataSourceId { get; set; }

        public int? SampleTemplateId { get; set; }

        public bool IsAnalysed { get; set; }

        public DateTime? AnalysisDate { get; set; }

        public DateTime? ReceivedDate { get; set; }

        /// <summary>
        /// Comment, TestMethod and Matrix default to empty rather than null.
        /// </summary>
        public string Comment { get; set; } = string.Empty;

        public bool IsReported { get; set; }

        public string TestMethod { get; set; } = string.Empty;

        public string Matrix { get; set; } = string.Empty;

        /// <summary>
        /// The 5 is only the initial capacity; the list starts with zero entries.
        /// </summary>
        public IEnumerable<KeyValuePair<int, string>> UserDefinedValues { get; set; } = new List<KeyValuePair<int, string>>(5);
        
        public DateTime? UpdateDate { get; set; }

        public int? UpdateUserId { get; set; }

        public string UpdateUsername { get; set; }

        /// <summary>
        /// Starts as an empty list rather than null.
        /// </summary>
        public IEnumerable<int> DocumentIds { get; set; } = new List<int>();
    }
}
