/*
 * Holds a full sample point record: its id, names, site link, ordering, two three-axis locations,
 * type, comment, flags, contacts, projection and datum, fifteen numbered free strings, and the
 * display text for its type and site. The int, bool and DateTime fields are non-nullable, while
 * most reference and optional values may be null.
 */
using System;

namespace RENBEBEX.DAL.Results.SamplePoints
{
    public class GetSamplePointResult
    {
        public int lSamplePointID { get; set; }
        public string? sLongName { get; set; }
        public string? sShortName { get; set; }
        public int lSiteID { get; set; }
        public int lUpdateUserID { get; set; }
        /// <summary>
        /// dtUpdate is a non-nullable DateTime, so an unset instance holds DateTime.MinValue rather
        /// than null.
        /// </summary>
        public DateTime dtUpdate { get; set; }
        public int lOrder { get; set; }
        /// <summary>
        /// Main and secondary locations each have X, Y and Z as independent nullables, so a point
        /// can carry a partial coordinate.
        /// </summary>
        public Nullable<double> dMainLocX { get; set; }
        public Nullable<double> dMainLocY { get; set; }
        public Nullable<double> dMainLocZ { get; set; }
        public Nullable<double> dSecLocX { get; set; }
        public Nullable<double> dSecLocY { get; set; }
        public Nullable<double> dSecLocZ { get; set; }
        /// <summary>
        /// lSamplePointTypeID is a required int, while sSamplePointType further down carries its
        /// text form alongside it.
        /// </summary>
        public int lSamplePointTypeID { get; set; }
        public string? sComment { get; set; }
        public bool bDeleted { get; set; }
        public Nullable<int> lResultSPTID { get; set; }
        public bool bPreset { get; set; }
        public Nullable<int> lContactID { get; set; }
        /// <summary>
        /// sUDF1 to sUDF5 come before sProjection and sDatum, and sUDF6 to sUDF15 come after,
        /// making fifteen numbered strings in all.
        /// </summary>
        public string? sUDF1 { get; set; }
        public string? sUDF2 { get; set; }
        public string? sUDF3 { get; set; }
        public string? sUDF4 { get; set; }
        public string? sUDF5 { get; set; }
        public string? sProjection { get; set; }
        public string? sDatum { get; set; }
        public string? sUDF6 { get; set; }
        public string? sUDF7 { get; set; }
        public string? sUDF8 { get; set; }
        public string? sUDF9 { get; set; }
        public string? sUDF10 { get; set; }
        public string? sUDF11 { get; set; }
        public string? sUDF12 { get; set; }
        public string? sUDF13 { get; set; }
        public string? sUDF14 { get; set; }
        public string? sUDF15 { get; set; }
        /// <summary>
        /// bKey and lStatusID are nullable, so code reading them must handle absence separately
        /// from false or 0.
        /// </summary>
        public Nullable<bool> bKey { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public string? sSamplePointType { get; set; }
        public string? sSiteLongName { get; set; }
        public string? sSiteShortName { get; set; }
        public Nullable<int> lQAQCSampleTypeID { get; set; }
        public string? sFieldInstruction { get; set; }
    }
}
