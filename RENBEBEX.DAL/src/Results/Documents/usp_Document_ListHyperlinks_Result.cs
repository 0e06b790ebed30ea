namespace RENBEBEX.DAL.Results.Documents
{
    /// <summary>
    /// Holds one document row with an id, an optional description, an IsEmbeddedFile flag and an
    /// optional FileName.
    /// </summary>
    public class usp_Document_ListHyperlinks_Result
    {
        public int lDocumentId { get; set; }

        public string? sDescription { get; set; }

        public bool IsEmbeddedFile { get; set; }
        public string? FileName { get; set; }
    }
}
