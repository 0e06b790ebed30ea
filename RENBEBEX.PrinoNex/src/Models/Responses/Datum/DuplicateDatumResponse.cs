/*
 * Describes one datum matched as a duplicate: its id, text, sample and lab references, a
 * partial-match flag, and the last update date and user.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Datum
{
    public class DuplicateDatumResponse
    {
        public long Id { get; set; }
        public string Text { get; set; }
        public string SampleRef { get; set; }
        public string LabRef { get; set; }
        public bool IsPartialDuplicate { get; set; }
        public DateTime UpdateDate { get; set; }
        public string UpdateUserName { get; set; }
    }
}
