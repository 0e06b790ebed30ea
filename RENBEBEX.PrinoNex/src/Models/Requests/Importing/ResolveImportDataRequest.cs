using RENBEBEX.BOL.Domain.Enums.Importing;

namespace RENBEBEX.PrinoNex.Models.Requests.Importing;

/// <summary>
/// Encapsulates the resolveable data for an import data row.
/// </summary>
public class ResolveImportDataRequest
{
    /// <summary>
    /// Identifier for the imported data row
    /// </summary>
    public decimal Id { get; set; }

    /// <summary>
    /// Import batch ID
    /// </summary>
    public int BatchId { get; set; }

    /// <summary>
    /// Variable ID
    /// </summary>
    public int? VariableId { get; set; }

    /// <summary>
    /// Variable as imported
    /// </summary>
    public string? OriginalVariable { get; set; }

    /// <summary>
    /// Site ID
    /// </summary>
    public int? SiteId { get; set; }

    /// <summary>
    /// Site as imported
    /// </summary>
    public string? OriginalSite { get; set; }

    /// <summary>
    /// Sample point ID
    /// </summary>
    public int? SamplePointId { get; set; }

    /// <summary>
    /// Sample point as imported
    /// </summary>
    public string? OriginalSamplePoint { get; set; }

    /// <summary>
    /// Data source ID
    /// </summary>
    public int? DataSourceId { get; set; }

    /// <summary>
    /// Data source as imported
    /// </summary>
    public string? OriginalDataSource { get; set; }

    /// <summary>
    /// Date
    /// </summary>
    public DateTime? Date { get; set; }

    /// <summary>
    /// Date as originally imported
    /// </summary>
    public string? OriginalDate { get; set; }

    /// <summary>
    /// Time as originally imported
    /// </summary>
    public string? OriginalTime { get; set; }

    /// <summary>
    /// Value
    /// </summary>
    public double? ConvertedValue { get; set; }

    /// <summary>
    /// User specified value.
    /// </summary>
    public string? Value { get; set; }

    /// <summary>
    /// Comment
    /// </summary>
    public string? Comment { get; set; }

    /// <summary>
    /// Sample type ID
    /// </summary>
    public int? SampleTypeId { get; set; }

    /// <summary>
    /// Sample type as imported
    /// </summary>
    public string? OriginalSampleType { get; set; }

    /// <summary>
    /// Sample reference ID
    /// </summary>
    public int? SampleReferenceId { get; set; }

    /// <summary>
    /// Sample reference as imported
    /// </summary>
    public string? OriginalSampleReference { get; set; }

    /// <summary>
    /// Sample reference
    /// </summary>
    public string? SampleReference { get; set; }

    /// <summary>
    /// Lab reference ID
    /// </summary>
    public int? LabReferenceId { get; set; }

    /// <summary>
    /// Lab reference as imported
    /// </summary>
    public string? OriginalLabReference { get; set; }

    /// <summary>
    /// Lab reference
    /// </summary>
    public string? LabReference { get; set; }

    /// <summary>
    /// Tag
    /// </summary>
    public string? Tag { get; set; }

    /// <summary>
    /// End Date
    /// </summary>
    public DateTime? EndDate { get; set; }

    /// <summary>
    /// End Date as originally imported
    /// </summary>
    public string? OriginalEndDate { get; set; }

    /// <summary>
    /// End Time as originally imported
    /// </summary>
    public string? OriginalEndTime { get; set; }

    /// <summary>
    /// X axis location
    /// </summary>
    public double? LocationX { get; set; }

    /// <summary>
    /// X axis location as originally imported
    /// </summary>
    public string? OriginalLocationX { get; set; }

    /// <summary>
    /// Y axis location
    /// </summary>
    public double? LocationY { get; set; }

    /// <summary>
    /// Y axis location as originally imported
    /// </summary>
    public string? OriginalLocationY { get; set; }

    /// <summary>
    /// Z axis location
    /// </summary>
    public double? LocationZ { get; set; }

    /// <summary>
    /// Z axis location as imported
    /// </summary>
    public string? OriginalLocationZ { get; set; }

    /// <summary>
    /// Unit ID
    /// </summary>
    public int? UnitId { get; set; }

    /// <summary>
    /// Unit as imported
    /// </summary>
    public string? OriginalUnit { get; set; }

    /// <summary>
    /// Determines if data has been updated
    /// </summary>
    public bool HasBeenAutoValidated { get; set; }

    /// <summary>
    /// Analysed on
    /// </summary>
    public DateTime? AnalysedOn { get; set; }

    /// <summary>
    /// Analysed on as originally imported
    /// </summary>
    public string? OriginalAnalysedOn { get; set; }

    /// <summary>
    /// Detection limit
    /// </summary>
    public double? DetectionLimit { get; set; }

    /// <summary>
    /// Detection limit as originally imported
    /// </summary>
    public string? OriginalDetectionLimit { get; set; }

    /// <summary>
    /// Test method
    /// </summary>
    public string? TestMethod { get; set; }

    /// <summary>
    /// Uncertainty
    /// </summary>
    public double? Uncertainty { get; set; }

    /// <summary>
    /// Uncertainty as originally imported
    /// </summary>
    public string? OriginalUncertainty { get; set; }

    /// <summary>
    /// Data Qualifier
    /// </summary>
    public string? DataQualifier { get; set; }

    /// <summary>
    /// User Defined Fields
    /// </summary>
    public IEnumerable<KeyValuePair<int, string>>? UserDefinedValues { get; set; }

    /// <summary>
    /// Determines if the data is a duplicate
    /// </summary>
    public bool IsDuplicate { get; set; }

    /// <summary>
    /// Hyperlink
    /// </summary>
    public string? Hyperlink { get; set; }

    /// <summary>
    /// Determines if this rule has been edited.
    /// </summary>
    public bool HasChanged { get; set; }

    /// <summary>
    /// Each resolution says how the matching imported text is to be resolved; null leaves it
    /// unspecified. Only the sample type uses ResolveTo, the others use SimpleResolveTo.
    /// </summary>
    public SimpleResolveTo? SiteResolution { get; set; }

    /// <summary>
    /// Resolution for the imported sample point text, kept beside SamplePointId and
    /// OriginalSamplePoint.
    /// </summary>
    public SimpleResolveTo? SamplePointResolution { get; set; }

    /// <summary>
    /// Resolution for the imported variable text, kept beside VariableId and OriginalVariable.
    /// </summary>
    public SimpleResolveTo? VariableResolution { get; set; }

    /// <summary>
    /// Sample type is the only field here that takes the fuller ResolveTo type, not
    /// SimpleResolveTo.
    /// </summary>
    public ResolveTo? SampleTypeResolution { get; set; }

    /// <summary>
    /// Resolution for the imported data source text, kept beside DataSourceId and
    /// OriginalDataSource.
    /// </summary>
    public SimpleResolveTo? DataSourceResolution { get; set; }

    /// <summary>
    /// Resolution for the imported sample reference, kept beside SampleReferenceId and the two
    /// reference strings.
    /// </summary>
    public SimpleResolveTo? SampleReferenceResolution { get; set; }

    /// <summary>
    /// Resolution for the imported lab reference, kept beside LabReferenceId and the two reference
    /// strings.
    /// </summary>
    public SimpleResolveTo? LabReferenceResolution { get; set; }

    /// <summary>
    /// Indicates whether or not the data value was updated from the original value
    /// </summary>
    public bool ValueWasUpdated { get; set; }
}

/// <summary>
/// Encapsulates a request to obtain import data for a specific date for a batch.
/// </summary>
public class ImportedDateEventRequest
{
    /// <summary>
    /// Date to obtain data for.
    /// </summary>
    public DateTime ForDate { get; set; }
}
