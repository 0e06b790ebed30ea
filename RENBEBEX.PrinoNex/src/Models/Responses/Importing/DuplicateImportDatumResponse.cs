/*
 * Carries one import datum flagged as a duplicate: its two ids, its text, optional sample and lab
 * references, whether the match is only partial, and who last updated it and when.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Importing
{
    public class DuplicateImportDatumResponse
    {
        public long DataId { get; set; }
        public long ImportDataId { get; set; }
        public string Text { get; set; } = null!;
        public string? SampleRef { get; set; }
        public string? LabRef { get; set; }
        public bool IsPartialDuplicate { get; set; }
        public DateTime UpdateDate { get; set; }
        public string? UpdateUserName { get; set; }
    }
}
