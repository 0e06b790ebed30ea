/*
 * Carries one imported data row together with per-field resolution choices. Each typed field sits
 * beside a string field prefixed Original. Because the typed fields are nullable, a typed value
 * can be null while its string is still present. The ResolveTo fields are nullable too, so an
 * omitted choice reads as null.
 */
using RENBEBEX.BOL.Domain.Enums.Importing;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Importing;

public class ResolveImportDataRequest
{
    /// <summary>
    /// Id is a decimal while BatchId and the other ids are ints, so a fractional or very large Id
    /// does not fit an int.
    /// </summary>
    public decimal Id { get; set; }
    public int BatchId { get; set; }
    public int? VariableId { get; set; }
    public string OriginalVariable { get; set; }
    public int? SiteId { get; set; }
    public string OriginalSite { get; set; }
    public int? SamplePointId { get; set; }
    public string OriginalSamplePoint { get; set; }
    public int? DataSourceId { get; set; }
    public string OriginalDataSource { get; set; }
    /// <summary>
    /// One nullable DateTime here sits beside two separate original strings, one for the date and
    /// one for the time.
    /// </summary>
    public DateTime? Date { get; set; }
    public string OriginalDate { get; set; }
    public string OriginalTime { get; set; }
    /// <summary>
    /// ConvertedValue is a nullable double and Value is a string, so either can be set without the
    /// other.
    /// </summary>
    public double? ConvertedValue { get; set; }
    public string Value { get; set; }
    public string Comment { get; set; }
    public int? SampleTypeId { get; set; }
    public string OriginalSampleType { get; set; }
    public int? SampleReferenceId { get; set; }
    public string SampleReference { get; set; }
    public int? LabReferenceId { get; set; }
    public string LabReference { get; set; }
    public string Tag { get; set; }
    public DateTime? EndDate { get; set; }
    public string OriginalEndDate { get; set; }
    public string OriginalEndTime { get; set; }
    public double? LocationX { get; set; }
    public string OriginalLocationX { get; set; }
    public double? LocationY { get; set; }
    public string OriginalLocationY { get; set; }
    public double? LocationZ { get; set; }
    public string OriginalLocationZ { get; set; }
    public int? UnitId { get; set; }
    public string OriginalUnit { get; set; }
    /// <summary>
    /// Plain bools throughout this group, each false when omitted.
    /// </summary>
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
    /// Pairs rather than a dictionary, so duplicate keys are possible.
    /// </summary>
    public IEnumerable<KeyValuePair<int, string>> UserDefinedValues { get; set; }
    public bool IsDuplicate { get; set; }
    public string Hyperlink { get; set; }
    public bool HasChanged { get; set; }
    public bool DeferCheckingToAutoValidator { get; set; }
    
    // Resolution options
    public ResolveTo? SiteResolution { get; set; }
    public ResolveTo? SamplePointResolution { get; set; }
    public ResolveTo? VariableResolution { get; set; }
    /// <summary>
    /// Sample type uses its own enum, SampleTypeResolveTo, while the other four use ResolveTo.
    /// </summary>
    public SampleTypeResolveTo? SampleTypeResolution { get; set; }
    public ResolveTo? DataSourceResolution { get; set; }
}
