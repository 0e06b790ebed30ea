/*
 * Holds one sample record: id, reference, taken, analysis and received dates, comments, source,
 * point and type links, a reported flag, update details, five numbered free strings, the update
 * user's name and a deleted flag. Only lSampleId is non-nullable.
 */
using System;

namespace RENBEBEX.DAL.Results.Samples
{
    public class SampleResult
    {
        public int lSampleId { get; set; }
        public string? sSampleRef { get; set; }
        /// <summary>
        /// Each date is nullable, so a sample can exist with any of taken, analysis or received
        /// unset.
        /// </summary>
        public Nullable<System.DateTime> dtSampleTaken { get; set; }
        public string? sComment { get; set; }
        public Nullable<System.DateTime> dtAnalysis { get; set; }
        public Nullable<int> lSourceId { get; set; }
        /// <summary>
        /// The point, type and source links are nullable ints, so a sample need not reference any
        /// of them.
        /// </summary>
        public Nullable<int> lSamplePointId { get; set; }
        public string? sInternalComment { get; set; }
        public Nullable<int> lSampleTypeId { get; set; }
        public Nullable<System.DateTime> dtSampleReceived { get; set; }
        public Nullable<bool> bReported { get; set; }
        public Nullable<int> lUpdateUserId { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        /// <summary>
        /// sUDF1 to sUDF5 are free strings with no rules in this class.
        /// </summary>
        public string? sUDF1 { get; set; }
        public string? sUDF2 { get; set; }
        public string? sUDF3 { get; set; }
        public string? sUDF4 { get; set; }
        public string? sUDF5 { get; set; }


        /// <summary>
        /// sUpdateUser carries display text alongside the numeric lUpdateUserId.
        /// </summary>
        public string? sUpdateUser { get; set; }
        public Nullable<bool> bDeleted { get; set; }
    }
}
