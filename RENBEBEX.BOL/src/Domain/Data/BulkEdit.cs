/*
 * Describes one bulk edit request: the data ids to change, or all items, alongside a table builder
 * id and optional summary and interim table ids. It also carries a new value for each editable
 * field. Every value is paired with a bool flag that starts false, so a consumer can tell a field
 * meant to be written, even to null, from one left untouched.
 */
#nullable enable
using RENBEBEX.BOL.Domain.Enums.Objects;
using System.Collections;

namespace RENBEBEX.BOL.Domain.Data
{
public class BulkEdit
    {
        /// <summary>
        /// Get-only and empty at first; callers add ids to it.
        /// </summary>
        public ICollection<long> Ids { get; } = new List<long>();
        public int TableBuilderId { get; set; }
        public int? SummaryTableId { get; set; }
        public int? InterimTableId { get; set; }
        /// <summary>
        /// A separate flag; nothing here ties it to whether Ids is empty.
        /// </summary>
        public bool AllItems { get; set; }
        public long ObjectId { get; set; }

        // item types below
        public int? SamplePointId { get; set; }
        /// <summary>
        /// Each Modified flag defaults to false, so on a new instance no field is marked as
        /// changed.
        /// </summary>
        public bool SamplePointModified { get; set; } = false;
        public int? VariableId { get; set; }
        public bool VariableModified { get; set; } = false;
        public int? DataSourceId { get; set; }
        public bool DataSourceModified { get; set; } = false;
        public int? SampleTypeId { get; set; }
        public bool SampleTypeModified { get; set; } = false;

        // text below
        public string? SampleReference { get; set; }
        public bool SampleReferenceModified { get; set; } = false;
        public string? LabReference { get; set; }
        public bool LabReferenceModified { get; set; } = false;
        public DateTime? SampleDate { get; set; }
        public bool SampleDateModified { get; set; } = false;
        public string? Comment { get; set; }
        public bool CommentModified { get; set; } = false;
        public DateTime? AnalysisDate { get; set; }
        public bool AnalysisDateModified { get; set; } = false;
        public double? Uncertainty { get; set; }
        public bool UncertaintyModified { get; set; } = false;
        public double? DetectionLimit { get; set; }
        /// <summary>
        /// This flag is spelled DetectionLimitModifed, and any code reading it must use that exact
        /// name.
        /// </summary>
        public bool DetectionLimitModifed { get; set; } = false;
        public string? TestMethod { get; set; }
        public bool TestMethodModified { get; set; } = false;
        public string? DataQualifier { get; set; }
        public bool DataQualifierModified { get; set; } = false;


        public double? XLocation { get; set; }
        public bool XLocationModified { get; set; } = false;
        public double? YLocation { get; set; }
        public bool YLocationModified { get; set; } = false;
        public double? ZLocation { get; set; }
        public bool ZLocationModified { get; set; } = false;

        /// <summary>
        /// Udf1 to Udf5 are five separate string slots, each with its own flag.
        /// </summary>
        public string? Udf1 { get; set; }
        public bool Udf1Modified { get; set; } = false;
        public string? Udf2 { get; set; }
        public bool Udf2Modified { get; set; } = false;
        public string? Udf3 { get; set; }
        public bool Udf3Modified { get; set; } = false;
        public string? Udf4 { get; set; }
        public bool Udf4Modified { get; set; } = false;
        public string? Udf5 { get; set; }
        public bool Udf5Modified { get; set; } = false;
        /// <summary>
        /// Status starts as null with StatusModified false, like the other pairs.
        /// </summary>
        public Status? Status { get; set; } = null;
        public bool StatusModified { get; set; } = false;
    }
}
