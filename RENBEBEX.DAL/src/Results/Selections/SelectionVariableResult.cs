/*
 * Describes a variable with optional long and short names, optional unit id and unit text,
 * deletion and update info, five optional UDF strings and an optional long order. Like
 * SelectionAssociatedPrincipalitiesResult, it is not partial.
 */
using System;

namespace RENBEBEX.DAL.Results.Selections;

public class SelectionVariableResult
{
    public int lVariableId { get; set; }
    public string? sVariableLongName { get; set; }
    public string? sVariableShortName { get; set; }
    public int? lUnitId { get; set; }
    public string? sUnit { get; set; }
    public bool bDeleted { get; set; }
    public DateTime? dtUpdate { get; set; }
    public int lUpdateUserId { get; set; }
    public string? sUDF1 { get; set; }
    public string? sUDF2 { get; set; }
    public string? sUDF3 { get; set; }
    public string? sUDF4 { get; set; }
    public string? sUDF5 { get; set; }
    public long? lVariableOrder { get; set; }
}
