/*
 * Holds one batch entry for a calendar section: its id, file name, status text and an optional
 * date.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Batch
{
    public class CalendarBatchSubsectionDetails
    {
        public int Id { get; set; }
        public string? Filename { get; set; }
        public string? Status { get; set; }
        public DateTime? Date { get; set; }
    }
}
