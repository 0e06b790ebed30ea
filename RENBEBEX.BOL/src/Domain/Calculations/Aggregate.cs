/*
 * Holds one aggregate calculation record as plain settable data, with no behaviour of its own.
 * Scalar settings sit beside several lists of ids that name what the aggregate draws from. It also
 * holds a set of target ids, cycle bounds, attached documents and filter strings. Every collection
 * is get-only and starts as an empty list, so callers fill it with Add rather than assigning a new
 * one, and it is not null on a new instance.
 */
#nullable enable
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Domain.Enums.Objects;
using System.Collections;

namespace RENBEBEX.BOL.Domain.Calculations
{
    /// <summary>
    /// Class to house the details of a Tracker/Calculation(Aggregate) record
    /// </summary>
    public class Aggregate
    {
        #region Properties
        public int Id { get; set; }
        public string? Name { get; set; }
        /// <summary>
        /// Get-only like the other id lists below. The same id can be added twice, since a List
        /// keeps duplicates.
        /// </summary>
        public ICollection<int> CalculationGroupIds { get; } = new List<int>();
        public bool IsActive { get; set; }
        public int? DecimalPlaces { get; set; }
        public string? Description { get; set; }
        public int UpdateUserId { get; set; }
        public string? UpdateUsername { get; set; }
        public DateTime? UpdateDate { get; set; }
        public bool IsDeleted { get; set; }
        public Status Status { get; set; }
        public int? VariableId { get; set; }
        public int? Function { get; set; }
        public double? Value { get; set; }
        public ICollection<int> SamplePointIds { get; } = new List<int>();
        public ICollection<int> SamplePointGroupIds { get; } = new List<int>();
        public ICollection<int> DataSourceIds { get; } = new List<int>();
        public ICollection<int> SampleTypeIds { get; } = new List<int>();
        public bool IncludeAllDataSources { get; set; }
        public bool IncludeAllSampleTypes { get; set; }
        public int? TargetVariableId { get; set; }
        public int? TargetDataSourceId { get; set; }
        public int? TargetSampleTypeId { get; set; }
        public int? SaveOption { get; set; }
        public int? HistoryOption { get; set; }
        public int? FrequencyId { get; set; }
        public int? StartId { get; set; }
        public AggregateCycle? Cycle { get; set; }
        /// <summary>
        /// CycleFrom and CycleTo are nullable bytes, so each holds 0 to 255 or no value.
        /// </summary>
        public byte? CycleFrom { get; set; }
        public byte? CycleTo { get; set; }
        public DateTime? CycleDateFrom { get; set; }
        public DateTime? CycleDateTo { get; set; }
        public ICollection<Document> Documents { get; } = new List<Document>();
        public ICollection<string> FilterStrings { get; } = new List<string>();
        #endregion
    }
}
