/*
 * Carries one bulk edit of data records: which table and items to change, and for each editable
 * field a new value with a flag saying whether that field is being changed. The nullable ids and
 * dates can hold null as a real value, so it is the flag, not the value, that marks a field as
 * supplied. Status follows the same pairing.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Requests.Datum
{
    public class BulkEditRequest
    {
        /// <summary>
        /// TableBuilderId is always an int; the summary and interim table ids are nullable and null
        /// when not given.
        /// </summary>
        public int TableBuilderId { get; set; }

        public int? SummaryTableId { get; set; }

        public int? InterimTableId { get; set; }

        /// <summary>
        /// AllItems sits beside the explicit Ids list, which starts empty rather than null.
        /// </summary>
        public bool AllItems { get; set; }

        public IEnumerable<long> Ids { get; set; } = new List<long>();

        public long ObjectId { get; set; }

        public int? SamplePointId { get; set; }

        /// <summary>
        /// Each ...Modified bool defaults to false, so a field is untouched unless its flag is set.
        /// </summary>
        public bool SamplePointModified { get; set; }

        public int? VariableId { get; set; }

        public bool VariableModified { get; set; }

        public int? DataSourceId { get; set; }

        public bool DataSourceModified { get; set; }

        public int? SampleTypeId { get; set; }

        public bool SampleTypeModified { get; set; }

        public string SampleReference { get; set; }

        public bool SampleReferenceModified { get; set; }

        public string LabReference { get; set; }

        public bool LabReferenceModified { get; set; }

        public DateTime? SampleDate { get; set; }

        public bool SampleDateModified { get; set; }

        public string Comment { get; set; }

        public bool CommentModified { get; set; }

        public DateTime? AnalysisDate { get; set; }

        public bool AnalysisDateModified { get; set; }

        public double? Uncertainty { get; set; }

        public bool UncertaintyModified { get; set; }

        public double? DetectionLimit { get; set; }

        /// <summary>
        /// The flag for DetectionLimit is spelled DetectionLimitModifed and must be matched exactly
        /// by callers.
        /// </summary>
        public bool DetectionLimitModifed { get; set; }

        public string TestMethod { get; set; }

        public bool TestMethodModified { get; set; }

        public string DataQualifier { get; set; }

        public bool DataQualifierModified { get; set; }

        public double? XLocation { get; set; }

        public bool XLocationModified { get; set; }

        public double? YLocation { get; set; }

        public bool YLocationModified { get; set; }

        public double? ZLocation { get; set; }

        public bool ZLocationModified { get; set; }

        /// <summary>
        /// The five Udf strings are each paired with their own Udf...Modified flag.
        /// </summary>
        public string Udf1 { get; set; }

        public bool Udf1Modified { get; set; }

        public string Udf2 { get; set; }

        public bool Udf2Modified { get; set; }

        public string Udf3 { get; set; }

        public bool Udf3Modified { get; set; }

        public string Udf4 { get; set; }

        public bool Udf4Modified { get; set; }

        public string Udf5 { get; set; }

        public bool Udf5Modified { get; set; }

        /// <summary>
        /// A nullable enum, so null is distinct from its zero member.
        /// </summary>
        public Status? Status { get; set; }

        public bool StatusModified { get; set; }
    }
}
