/*
 * Describes one calculation: names and text, an optional result variable, date and cycle limits,
 * calculation type and status, decimal places and detection limit, plus the id sets it covers and
 * its custom parameter values. The constructor creates each of the nine collections empty, and
 * none of them has a setter, so they are never null; items are added to the ICollection ones.
 */
using RENBEBEX.BOL.Enums;
using System;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Calculations
{
    public class CalculationRequest
    {
        /// <summary>
        /// Creating the collections here is what makes the get-only properties usable; object
        /// initializers can still fill the ICollection ones with nested collection-initializer
        /// syntax, such as SamplePointIds = { 1, 2 }.
        /// </summary>
        public CalculationRequest()
        {
            CalculationGroupIds = new List<int>();
            SamplePointIds = new List<int>();
            SamplePointGroupIds = new List<int>();
            VariableIds = new List<int>();
            VariableSuiteIds = new List<int>();
            DataSourceIds = new List<int>();
            SampleTypeIds = new List<int>();
            DocumentIds = new List<int>();

            ParameterValues = new List<CalculationParameterValueRequest>();
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public string DisplayText { get; set; }
        public string EncodedText { get; set; }
        public int? VariableResultId { get; set; }
        public bool IsActive { get; set; }
        public DateTime? DateFrom { get; set; }
        public DateTime? DateTo { get; set; }
        /// <summary>
        /// These are byte values, so each cycle number ranges from 0 to 255.
        /// </summary>
        public byte? Cycle { get; set; }
        public byte? CycleFrom { get; set; }
        public byte? CycleTo { get; set; }
        public int? SourceId { get; set; }
        public int? ResultLocationId { get; set; }
        public string Description { get; set; }
        public CalculationType CalcType { get; set; }
        public bool IsPreset { get; set; }
        public int? DecimalPlaces { get; set; }
        public double? DetectionLimit { get; set; }
        public bool CustomAllSamplePoints { get; set; }
        public bool CustomAllVariables { get; set; }
        public int? CustomCalculationTypeId { get; set; }
        public Status Status { get; set; }
        public int TargetSampleTypeId { get; set; }
        public int KeyVariable { get; set; }
        public bool CustomAllSampleTypes { get; set; }
        public bool CustomAllSources { get; set; }


        public ICollection<CalculationParameterValueRequest> ParameterValues { get; }
        public ICollection<int> CalculationGroupIds { get; }
        public ICollection<int> SamplePointIds { get; }
        public ICollection<int> SamplePointGroupIds { get; }
        public ICollection<int> VariableIds { get; }
        public ICollection<int> VariableSuiteIds { get; }
        public ICollection<int> DataSourceIds { get; }
        public ICollection<int> SampleTypeIds { get; }
        public IEnumerable<int> DocumentIds { get; }
    }
}
