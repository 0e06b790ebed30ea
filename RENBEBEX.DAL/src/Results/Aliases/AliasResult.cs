/*
 * Holds one alias row of four required ints plus optional alias text, object name and filter
 * values. Every member after lObjectID is nullable, so a missing value reads as null rather than 0
 * or an empty string.
 */
namespace RENBEBEX.DAL.Results.Aliases;
#pragma warning disable CS1591

public class AliasResult
{
    public int lAliasID { get; set; }
    public string? sAlias { get; set; }
    public int lObjectTypeID { get; set; }
    public int lObjectID { get; set; }
    public string? sObjectName { get; set; }
    public int? lAutoImportID { get; set; }
    /// <summary>
    /// The five int filters and six string filters have no initializer, so any filter left unset
    /// stays null.
    /// </summary>
    public int? lFilterSamplePointId { get; set; }
    public int? lFilterVariableId { get; set; }
    public int? lFilterSourceId { get; set; }
    public int? lFilterSampleTypeId { get; set; }
    public int? lFilterDataQualifierId { get; set; }
    public string? sFilterTestMethod { get; set; }
    public string? sFilterUDF1 { get; set; }
    public string? sFilterUDF2 { get; set; }
    public string? sFilterUDF3 { get; set; }
    public string? sFilterUDF4 { get; set; }
    public string? sFilterUDF5 { get; set; }
}
