namespace RENBEBEX.DAL.Results.Documents
{
    /// <summary>
    /// Holds one document row: an id, an optional description, embedded file id, file name and
    /// date, and a non-nullable IsEmbeddedFile flag.
    /// </summary>
    public class usp_Document_ListForObjectExtended_Result
    {
        public int lDocumentId { get; set; }
        public string? sDescription { get; set; }
        public int? lEmbeddedFileID { get; set; }
        public string? sFileName { get; set; }
        public bool IsEmbeddedFile { get; set; }
        public DateTime? dtDate { get; set; }
    }
}
