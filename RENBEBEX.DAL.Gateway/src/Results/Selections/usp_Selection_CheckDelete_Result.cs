/*
 * One row that names an object by type, id and name, with a byte priority and flags for
 * association and blank name. The type and name strings default to empty.
 */
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.DAL.Gateway.Results.Selections;

[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Old schema types")]
public class usp_Selection_CheckDelete_Result {
    public byte lPriority { get; set; }

    public int lObjectID { get; set; }

    public string sType { get; set; } = string.Empty;

    public string sObjectName { get; set; } = string.Empty;

    public bool bAssociation { get; set; }

    public bool bNameBlank { get; set; }
}
