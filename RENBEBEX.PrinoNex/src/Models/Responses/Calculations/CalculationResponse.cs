/*
 * Describes one calculation: its display and encoded text, result variable, data source, sample
 * point and sample type, active dates and cycle window, number handling options, copy flags,
 * parameter values and the ids and documents it is linked to. The CustomAll flags sit beside id
 * lists for the same kinds of object, and every collection is get-only and starts empty.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Documents;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Calculations;

public class CalculationResponse : StandardEntityResponse
{
    public int Id                                        { get; set; }
    /// <summary>
    /// Declared non-nullable but initialised with null!, so it is null until assigned despite its
    /// type.
    /// </summary>
    public string Name                                   { get; set; } = null!;
    public string? DisplayText                           { get; set; }
    public string? EncodedText                           { get; set; }
    public int? ResultVariableId                         { get; set; }
    public bool IsActive                                 { get; set; }
    /// <summary>
    /// Fully qualified because the file has no using for System; either bound may be null.
    /// </summary>
    public System.DateTime? DateFrom                     { get; set; }
    public System.DateTime? DateTo                       { get; set; }
    /// <summary>
    /// Cycle, CycleFrom and CycleTo are bytes, so each holds 0 to 255; here Cycle is a byte,
    /// whereas AggregateResponse uses the AggregateCycle enum.
    /// </summary>
    public byte? Cycle                                   { get; set; }
    public byte? CycleFrom                               { get; set; }
    public byte? CycleTo                                 { get; set; }
    public int? ResultDataSourceId                       { get; set; }
    public int? ResultSamplePointId                      { get; set; }
    public string? Description                           { get; set; }
    public CalculationType CalcType                      { get; set; }
    public int? DecimalPlaces                            { get; set; }
    public bool AddPrefix                                { get; set; }
    public double? DetectionLimit                        { get; set; }
    /// <summary>
    /// The CustomAll flags are independent of the matching id lists below; a true flag and a
    /// non-empty list can coexist.
    /// </summary>
    public bool CustomAllSamplePoints                    { get; set; }
    public bool CustomAllVariables                       { get; set; }
    public int? CustomCalculationTypeId                  { get; set; }
    /// <summary>
    /// Qualified with the Objects namespace so it binds to that Status enum even though the
    /// Infrastructure namespace is imported too.
    /// </summary>
    public BOL.Domain.Enums.Objects.Status Status        { get; set; }
    public int? ResultSampleTypeId                       { get; set; }
    public bool IsDeleted                                { get; set; }
    /// <summary>
    /// Plain int, so it reads 0 when never assigned.
    /// </summary>
    public int KeyVariable                               { get; set; }
    public string NonNumericReplacement                  { get; set; } = string.Empty;
    public bool CustomAllSampleTypes                     { get; set; }
    public bool CustomAllSources                         { get; set; }
    public NonNumericBehaviour NonNumericBehaviour       { get; set; }
    /// <summary>
    /// These twelve Copy flags match those on TranslationGridResponse one for one.
    /// </summary>
    public bool CopyAnalysisDate                         { get; set; }
    public bool CopyChanged                              { get; set; }
    public bool CopyComment                              { get; set; }
    public bool CopyCoordinates                          { get; set; }
    public bool CopyDataQualifier                        { get; set; }
    public bool CopyDetectionLimit                       { get; set; }
    public bool CopyLabRef                               { get; set; }
    public bool CopySampleRef                            { get; set; }
    public bool CopyTestMethod                           { get; set; }
    public bool CopyUncertainty                          { get; set; }
    public bool CopyUserDefinedFields                    { get; set; }
    public bool CopyUpdateUser                           { get; set; }

    /// <summary>
    /// Get-only and starting empty, like every collection in this class, so callers add items
    /// rather than assign a new list.
    /// </summary>
    public ICollection<CalculationParameterValueResponse> ParameterValues { get; } = new List<CalculationParameterValueResponse>();
    public ICollection<int> CalculationGroupIds          { get; } = new List<int>();
    public ICollection<int> SamplePointIds               { get; } = new List<int>();
    public ICollection<int> SamplePointGroupIds          { get; } = new List<int>();
    public ICollection<int> VariableIds                  { get; } = new List<int>();
    public ICollection<int> VariableSuiteIds             { get; } = new List<int>();
    public ICollection<int> DataSourceIds                { get; } = new List<int>();
    public ICollection<int> SampleTypeIds                { get; } = new List<int>();
    public ICollection<DocumentResponse> Documents       { get; } = new List<DocumentResponse>();
}
