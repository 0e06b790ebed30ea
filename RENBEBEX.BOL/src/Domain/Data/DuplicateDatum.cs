/*
 * Describes a duplicate data record: its id, text, sample and lab references, a partial duplicate
 * flag, and its last update time and user name.
 */
#nullable enable
namespace RENBEBEX.BOL.Domain.Data
{
    public class DuplicateDatum
    {
        public long Id { get; set; }
        public string? Text { get; set; }
        public string? SampleRef { get; set; }
        public string? LabRef { get; set; }
        public bool IsPartialDuplicate { get; set; }
        public DateTime UpdateDate { get; set; }
        public string UpdateUserName { get; set; }
    }
}
