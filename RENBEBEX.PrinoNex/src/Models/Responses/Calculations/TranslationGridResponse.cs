/*
 * Describes one translation grid: source and target variables, an optional target data source and
 * sample type, a numeric matching option, a location object type, scope flags with id lists,
 * twelve copy flags and status.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Calculations;

public class TranslationGridResponse : StandardEntityResponse
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// Both variable ids are plain ints, so either reads 0 when never assigned.
    /// </summary>
    public int SourceVariableId { get; set; }
    public int TargetVariableId { get; set; }
    public int? TargetDataSourceId { get; set; }
    public int? TargetSampleTypeId { get; set; }
    public TranslationGridNumericMatchingOption NumericMatchingOption { get; set; }
    public LocationObjectType ObjectType { get; set; }
    /// <summary>
    /// AllDataSources and AllSampleTypes are kept apart from DataSourceIds and SampleTypeIds;
    /// nothing here keeps them consistent.
    /// </summary>
    public bool AllDataSources { get; set; }
    public bool AllSampleTypes { get; set; }
    /// <summary>
    /// The same twelve Copy flags as CalculationResponse.
    /// </summary>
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
    public StatusState Status { get; set; }

    public ICollection<int> LocationIds { get; } = new List<int>();
    public ICollection<int> DataSourceIds { get; } = new List<int>();
    public ICollection<int> SampleTypeIds { get; } = new List<int>();
}
