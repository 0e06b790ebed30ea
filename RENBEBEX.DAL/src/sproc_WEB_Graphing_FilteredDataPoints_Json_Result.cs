/*
 * A per-series record for one sample point and variable pair. It holds the identifiers, short and
 * long names, optional physical range, optional record count, date and value extents, a JSON text
 * payload, decimal places, two ordering values and a colour string.
 */
namespace RENBEBEX.DAL
{
    using System;
    
    public class sproc_WEB_Graphing_FilteredDataPoints_Json_Result
    {
        /// <summary>
        /// The series is keyed by both lSamplePointID and lVariableID; neither alone identifies a
        /// record.
        /// </summary>
        public int lSamplePointID { get; set; }
        public int lVariableID { get; set; }
        public string VarShort { get; set; }
        public string VarLong { get; set; }
        public string SPShort { get; set; }
        public string SPLong { get; set; }
        public Nullable<double> dPhysicalMin { get; set; }
        public Nullable<double> dPhysicalMax { get; set; }
        /// <summary>
        /// Nullable, so an absent count is null rather than 0.
        /// </summary>
        public Nullable<int> RecordCount { get; set; }
        /// <summary>
        /// MinDate, MaxDate, MinValue and MaxValue are all nullable, so a series with no data can
        /// report no extents at all.
        /// </summary>
        public Nullable<System.DateTime> MinDate { get; set; }
        public Nullable<System.DateTime> MaxDate { get; set; }
        public Nullable<double> MinValue { get; set; }
        public Nullable<double> MaxValue { get; set; }
        /// <summary>
        /// Raw JSON text; this class does not parse or validate it.
        /// </summary>
        public string JSONData { get; set; }
        public Nullable<int> lDecimalPlaces { get; set; }
        /// <summary>
        /// SamplePointOrder and VariableOrder are both nullable ints, so sorting on them must place
        /// nulls somewhere.
        /// </summary>
        public Nullable<int> SamplePointOrder { get; set; }
        public Nullable<int> VariableOrder { get; set; }
        /// <summary>
        /// Free colour text; no format is enforced here.
        /// </summary>
        public string VariableColour { get; set; }
    }
}
