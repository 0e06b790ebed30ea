/*
 * One audit history entry: the field, its previous and new values as text, when and by whom the
 * change was made, and an optional audit type. It also gives the object it concerns by type and
 * id, and typed integer, date and string values with a key.
 */
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.DAL.Gateway.Results.Objects;

[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Old schema types")]
[SuppressMessage(
    "ReSharper",
    "IdentifierTypo",
    Justification = "Named to conform to schema type"
)]
public class AuditHistoryResult {
    public string? NewValue { get; set; }

    public string? PreviousValue { get; set; }

    public string? Field { get; set; }

    public DateTime? UpdateDate { get; set; }

    /// <summary>
    /// A long, wider than the int ids used in the other results here.
    /// </summary>
    public long HistoryId { get; set; }

    public Guid UpdateUserId { get; set; }

    public string UpdateUserName { get; set; }

    public int? AuditType { get; set; }

    public int? lObjectId { get; set; }

    public int? lObjectTypeId { get; set; }

    public int? lValue { get; set; }

    public DateTime? dtValue { get; set; }

    public string? sValue { get; set; }

    public string? sKey { get; set; }
}
