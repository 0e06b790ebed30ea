/*
 * Holds one audit history entry returned by the API: the field that changed, its previous and new
 * values, and when and by whom it was updated.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Audit
{
    public class AuditHistoryResponse
    {
        public string? NewValue { get; set; }
        public string? PreviousValue { get; set; }
        public string? Field { get; set; }
        public DateTime? UpdateDate { get; set; }
        public int HistoryId { get; set; }
        public string? UpdateUserName { get; set; }
        /// <summary>
        /// AuditType is a raw nullable int, not an enum.
        /// </summary>
        public int? AuditType { get; set; }
    }
}
