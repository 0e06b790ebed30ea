/*
 * Holds a calculation's full definition: name and text forms, result targets, active date window
 * and cycle range, output options, ids of the sample points, variables, sources, sample types and
 * groups it covers, documents, and a set of Copy flags.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Domain.Enums.Objects;

// ReSharper disable once CheckNamespace
namespace RENBEBEX.BOL.Domain.Calculations;

public class Calculation
{
    public int Id { get; set; }
    /// <summary>
    /// Name starts as an empty string, while DisplayText and EncodedText start null.
    /// </summary>
    public string Name { get; set; } = string.Empty;
    public string DisplayText { get; set; }
    public string EncodedText { get; set; }
    public int? ResultVariableId { get; set; }
    public bool IsActive { get; set; }
    public DateTime? DateFrom { get; set; }
    public DateTime? DateTo { get; set; }
    /// <summary>
    /// Cycle, CycleFrom and CycleTo are bytes, so each holds 0 to 255 or null.
    /// </summary>
    public byte? Cycle { get; set; }
    public byte? CycleFrom { get; set; }
    public byte? CycleTo { get; set; }
    public int? ResultDataSourceId { get; set; }
    public int UpdateUserId { get; set; }
    public string UpdateUsername { get; set; }
    public DateTime? UpdateDate { get; set; }
    public int? ResultSamplePointId { get; set; }
    public string Description { get; set; }
    public CalculationType CalcType { get; set; }
    public int? DecimalPlaces { get; set; }
    public bool AddPrefix { get; set; }
    public double? DetectionLimit { get; set; }
    /// <summary>
    /// The CustomAll flags sit beside the matching id collections; this class does not check or
    /// clear one against the other.
    /// </summary>
    public bool CustomAllSamplePoints { get; set; }
    public bool CustomAllVariables { get; set; }
    public int? CustomCalculationTypeId { get; set; }
    public Status Status { get; set; }
    /// <summary>
    /// Every collection is get-only and created empty, so none is null and callers add items rather
    /// than replace the collection.
    /// </summary>
    public ICollection<PredefinedCalculationParameterValue> ParameterValues { get; } = new List<PredefinedCalculationParameterValue>();
    public ICollection<int> CalculationGroupIds { get; } = new List<int>();
    public ICollection<int> SamplePointIds { get; } = new List<int>();
    public ICollection<int> SamplePointGroupIds { get; } = new List<int>();
    public ICollection<int> VariableIds { get; } = new List<int>();
    public ICollection<int> VariableSuiteIds { get; } = new List<int>();
    public ICollection<int> DataSourceIds { get; } = new List<int>();
    public ICollection<int> SampleTypeIds { get; } = new List<int>();
    public ICollection<Document> Documents { get; } = new List<Document>();
    public int? ResultSampleTypeId { get; set; }
    public bool IsDeleted { get; set; }
    /// <summary>
    /// KeyVariable is a plain int that reads 0 when unset, unlike the nullable ResultVariableId.
    /// </summary>
    public int KeyVariable { get; set; }
    public bool CustomAllSampleTypes { get; set; }
    public bool CustomAllSources { get; set; }
    /// <summary>
    /// NonNumericReplacement starts empty; this class does not tie its use to the
    /// NonNumericBehaviour value.
    /// </summary>
    public NonNumericBehaviour NonNumericBehaviour { get; set; }
    public string NonNumericReplacement { get; set; } = string.Empty;
    public bool CopyAnalysisDate { get; set; }
    public bool CopyChanged { get; set; }
    public bool CopyComment { get; set; }
    public bool CopyCoordinates { get; set; }
    public bool CopyDataQualifier { get; set; }
    public bool CopyDetectionLimit { get; set; }
    public bool CopyLabRef { get; set; }
    public bool CopySampleRef { get; set; }
    public bool CopyTestMethod { get; set; }
    public bool CopyUncertainty { get; set; }
    public bool CopyUserDefinedFields { get; set; }
    public bool CopyUpdateUser { get; set; }
}
