/*
 * Defines a translation grid from a source variable to a target variable, with optional target
 * source and sample type, the locations, sources and sample types it covers, a numeric matching
 * option, Copy flags, update details and status.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using System;

// ReSharper disable once CheckNamespace
namespace RENBEBEX.BOL.Domain.Calculations;

public class TranslationGrid
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public int SourceVariableId { get; set; }
    public int TargetVariableId { get; set; }
    /// <summary>
    /// The target data source and sample type are nullable, while both variable ids are plain ints
    /// that read 0 when unset.
    /// </summary>
    public int? TargetDataSourceId { get; set; }
    public int? TargetSampleTypeId { get; set; }
    public ICollection<int> LocationIds { get; } = new List<int>();
    public ICollection<int> DataSourceIds { get; } = new List<int>();
    public ICollection<int> SampleTypeIds { get; } = new List<int>();
    public TranslationGridNumericMatchingOption NumericMatchingOption { get; set; }
    public LocationObjectType ObjectType { get; set; }
    /// <summary>
    /// AllDataSources and AllSampleTypes sit beside the DataSourceIds and SampleTypeIds lists; this
    /// class does not check one against the other.
    /// </summary>
    public bool AllDataSources { get; set; }
    public bool AllSampleTypes { get; set; }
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
    public int UpdateUserId { get; set; }
    public string UpdateUsername { get; set; }
    public DateTime? UpdateDate { get; set; }
    public StatusState Status { get; set; }
    public bool IsDeleted { get; set; }
}
