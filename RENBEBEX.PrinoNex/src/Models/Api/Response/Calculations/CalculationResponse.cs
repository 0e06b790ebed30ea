/*
 * Shapes one calculation for an API response: its identity, formula text, date and cycle range,
 * result placement and flags. It also holds the ids of the groups, sample points, variables,
 * suites, sources and sample types it is tied to, along with its parameter values and documents.
 * It inherits the shared fields of StandardEntityResponse. Each collection is get-only and starts
 * as an empty list, so it is never null and callers fill it with Add rather than assigning a new
 * one.
 */
using RENBEBEX.BOL.Enums;
using RENBEBEX.PrinoNex.Models.Api.Response.Application;
using RENBEBEX.PrinoNex.Models.Api.Response.Documents;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Calculations
{
    public class CalculationResponse : StandardEntityResponse
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string DisplayText { get; set; }
        public string EncodedText { get; set; }
        /// <summary>
        /// VariableResultId, SourceId and ResultLocationId are nullable, so each reads as null when
        /// unset instead of 0.
        /// </summary>
        public int? VariableResultId { get; set; }
        public bool IsActive { get; set; }
        public System.DateTime? DateFrom { get; set; }
        public System.DateTime? DateTo { get; set; }
        /// <summary>
        /// Cycle, CycleFrom and CycleTo are bytes, so each holds a value from 0 to 255, or null
        /// when unset.
        /// </summary>
        public byte? Cycle { get; set; }
        public byte? CycleFrom { get; set; }
        public byte? CycleTo { get; set; }
        public int? SourceId { get; set; }
        public int? ResultLocationId { get; set; }
        public string Description { get; set; }
        public CalculationType CalcType { get; set; }
        public int? DecimalPlaces { get; set; }
        public bool AddPrefix { get; set; }
        public double? DetectionLimit { get; set; }
        public bool CustomAllSamplePoints { get; set; }
        public bool CustomAllVariables { get; set; }
        public int? CustomCalculationTypeId { get; set; }
        public Status Status { get; set; }
        public int TargetSampleTypeId { get; set; }
        public bool IsDeleted { get; set; }
        public int KeyVariable { get; set; }
        public bool CustomAllSampleTypes { get; set; }
        public bool CustomAllSources { get; set; }

        /// <summary>
        /// Each parameter value carries its own typed slots; because this property has no setter,
        /// the list is filled by adding to it.
        /// </summary>
        public ICollection<CalculationParameterValueResponse> ParameterValues { get; } =
            new List<CalculationParameterValueResponse>();

        /// <summary>
        /// The id lists hold plain ints rather than nested objects, so only the ids of linked items
        /// travel with the calculation.
        /// </summary>
        public ICollection<int> CalculationGroupIds { get; } = new List<int>();
        public ICollection<int> SamplePointIds { get; } = new List<int>();
        public ICollection<int> SamplePointGroupIds { get; } = new List<int>();
        public ICollection<int> VariableIds { get; } = new List<int>();
        public ICollection<int> VariableSuiteIds { get; } = new List<int>();
        public ICollection<int> DataSourceIds { get; } = new List<int>();
        public ICollection<int> SampleTypeIds { get; } = new List<int>();
        public ICollection<DocumentResponse> Documents { get; } = new List<DocumentResponse>();
    }
}
