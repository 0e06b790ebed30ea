/*
 * One field-level audit entry: who updated it and when, which field changed, its previous and new
 * values as strings, and an integer audit type.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Objects;
public class AuditHistoryResponse
{
    public int HistoryId { get; set; }
    public string? UpdateUserName { get; set; }
    public string? NewValue { get; set; }
    public string? PreviousValue { get; set; }
    public string? Field { get; set; }
    public DateTime? UpdateDate { get; set; }
    public int? AuditType { get; set; }
}
