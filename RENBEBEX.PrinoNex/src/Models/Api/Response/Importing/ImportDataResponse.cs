/*
 * Full detail of one imported row. For most fields it keeps an Original* string next to a nullable
 * id or parsed value, so the text and its resolved form travel together. Nine key fields carry a
 * ResolutionStatus, and five carry a flag saying whether an alias may be created.
 * UserDefinedValues is built in the constructor and cannot be replaced afterwards.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Importing;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Importing;

public class ImportDataResponse
{
    public ImportDataResponse()
    {
        // The capacity of 5 is only the starting size: the list begins empty and grows past five
        // entries if needed.
        UserDefinedValues = new List<KeyValuePair<int, string>>(5);
    }

    /// <summary>
    /// Id is a long while BatchId is an int.
    /// </summary>
    public long Id { get; set; }

    public int BatchId { get; set; }

    /// <summary>
    /// Each resolved id is nullable, so a row can hold its original text with no id. The matching
    /// ResolutionStatus further down is a separate property and is not derived from the id.
    /// </summary>
    public int? VariableId { get; set; }

    public string OriginalVariable { get; set; }

    public int? SiteId { get; set; }

    public string OriginalSite { get; set; }

    public int? SamplePointId { get; set; }

    public string OriginalSamplePoint { get; set; }

    public int? DataSourceId { get; set; }

    public string OriginalDataSource { get; set; }

    /// <summary>
    /// Date and time arrive as two original strings, OriginalDate and OriginalTime, but are held
    /// here as one nullable DateTime.
    /// </summary>
    public DateTime? Date { get; set; }

    public string OriginalDate { get; set; }

    public string OriginalTime { get; set; }

    public string OriginalValue { get; set; }

    /// <summary>
    /// OriginalValueCulture is a string kept beside OriginalValue. ConvertedValue is a nullable
    /// double, while Value stays a string.
    /// </summary>
    public string OriginalValueCulture { get; set; }

    public double? ConvertedValue { get; set; }

    public string Value { get; set; }

    public string Comment { get; set; }

    public int? SampleTypeId { get; set; }

    public string OriginalSampleType { get; set; }

    public int? SampleReferenceId { get; set; }

    /// <summary>
    /// SampleReference and LabReference have no Original* counterpart, so each is a single string
    /// beside its nullable id.
    /// </summary>
    public string SampleReference { get; set; }

    public int? LabReferenceId { get; set; }

    public string LabReference { get; set; }

    public string Tag { get; set; }

    public DateTime? EndDate { get; set; }

    public string OriginalEndDate { get; set; }

    public string OriginalEndTime { get; set; }

    /// <summary>
    /// Each axis pairs a nullable double with its own original string, so one axis can be missing
    /// while the others are present.
    /// </summary>
    public double? LocationX { get; set; }

    public string OriginalLocationX { get; set; }

    public double? LocationY { get; set; }

    public string OriginalLocationY { get; set; }

    public double? LocationZ { get; set; }

    public string OriginalLocationZ { get; set; }

    public int? UnitId { get; set; }

    public string OriginalUnit { get; set; }

    public bool HasBeenAutoValidated { get; set; }

    public DateTime? AnalysedOn { get; set; }

    public string OriginalAnalysedOn { get; set; }

    public double? DetectionLimit { get; set; }

    public string OriginalDetectionLimit { get; set; }

    public string TestMethod { get; set; }

    public double? Uncertainty { get; set; }

    public string OriginalUncertainty { get; set; }

    public string DataQualifier { get; set; }

    /// <summary>
    /// IsDuplicate, HasChanged and DeferCheckingToAutoValidator are plain flags that stay false
    /// unless they are set.
    /// </summary>
    public bool IsDuplicate { get; set; }

    public string Hyperlink { get; set; }

    public bool HasChanged { get; set; }

    public bool DeferCheckingToAutoValidator { get; set; }

    /// <summary>
    /// Only these nine fields carry a status. EndDate, unit, location, detection limit, uncertainty
    /// and the other extra fields have none.
    /// </summary>
    public ResolutionStatus VariableStatus { get; set; }

    public ResolutionStatus SamplePointStatus { get; set; }

    public ResolutionStatus SiteStatus { get; set; }

    public ResolutionStatus DataSourceStatus { get; set; }

    public ResolutionStatus SampleTypeStatus { get; set; }

    public ResolutionStatus SampleReferenceStatus { get; set; }

    public ResolutionStatus LabReferenceStatus { get; set; }

    public ResolutionStatus DateStatus { get; set; }

    public ResolutionStatus ValueStatus { get; set; }

    /// <summary>
    /// Alias flags exist for five fields only: site, sample point, variable, data source and sample
    /// type. There are none for the references, date or value.
    /// </summary>
    public bool CanCreateAliasForSite { get; set; }

    public bool CanCreateAliasForSamplePoint { get; set; }

    public bool CanCreateAliasForVariable { get; set; }

    public bool CanCreateAliasForDataSource { get; set; }

    public bool CanCreateAliasForSampleType { get; set; }

    /// <summary>
    /// The property is get-only, so entries are added to the list made in the constructor and the
    /// property is never null on a new instance.
    /// </summary>
    public ICollection<KeyValuePair<int, string>> UserDefinedValues { get; }
}
