/*
 * Holds one data record as a flat set of public auto-properties with no behaviour: ids for
 * variable, sample point, source, site, sample type and batch, a start and end date, a nullable
 * numeric value next to free text, X/Y/Z location, lab and quality details, five free-form text
 * fields, and import and update bookkeeping. Only two properties start with a value other than the
 * type default.
 */
using System;

namespace RENBEBEX.BOL.Domain.Data
{
    public class Data
    {
        public long DataId { get; set; }

        public int VariableId { get; set; }

        public int SamplePointId { get; set; }

        public int SourceId { get; set; }

        public int SiteId { get; set; }

        public DateTime Date { get; set; }

        public string Text { get; set; }

        /// <summary>
        /// Nullable, so a record can carry no numeric value at all.
        /// </summary>
        public double? Value { get; set; }

        public string Tag { get; set; }

        public int BatchId { get; set; }

        public bool? HasChanged { get; set; }

        public string Comment { get; set; }

        public int SampleTypeId { get; set; }

        /// <summary>
        /// An int rather than a bool, so it can hold more than two values.
        /// </summary>
        public int IsDeleted { get; set; }

        public DateTime? DateUpdated { get; set; }

        public int? UpdateUserId { get; set; }

        public DateTime EndDate { get; set; }

        public double LocationX { get; set; }

        public double LocationY { get; set; }

        public double LocationZ { get; set; }

        public int OriginalUnitId { get; set; }

        public int? FieldLogId { get; set; }

        public byte? Calculated { get; set; }

        public string SampleRef { get; set; }

        public string LabRef { get; set; }

        public DateTime? AnalysisDate { get; set; }

        public double? DetectionLimit { get; set; }

        public string TestMethod { get; set; }

        public double? Uncertainty { get; set; }

        public string DataQualifier { get; set; }

        public string UDF1 { get; set; }

        public string UDF2 { get; set; }

        public string UDF3 { get; set; }

        public string UDF4 { get; set; }

        public string UDF5 { get; set; }

        public bool? IsThresholdBreach { get; set; }

        public int? SampleRefId { get; set; }

        public byte? StatusId { get; set; }

        public int? LabRefId { get; set; }

        public int? ImportDataId { get; set; }

        /// <summary>
        /// Starts as true on every new instance, so callers that never set it get true, not the
        /// bool default of false.
        /// </summary>
        public bool UpdateIfDuplicate { get; set; } = true;

        /// <summary>
        /// Starts at -1 rather than 0, so code reading it sees -1 whenever it was left unset.
        /// </summary>
        public double LessThanMultiplier { get; set; } = -1;

        public bool AutoValidation { get; set; }
    }
}
