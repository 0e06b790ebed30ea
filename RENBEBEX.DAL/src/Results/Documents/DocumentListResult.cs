namespace RENBEBEX.DAL.Results.Documents;

#pragma warning disable CS1591

/// <summary>
/// Holds one document list row: an id, an optional description, file name and update date, and the
/// two flags bIsEmbeddedFile and bLinked.
/// </summary>
public class DocumentListResult
{
    public int lDocumentId { get; set; }

    public string? sDescription { get; set; }

    public string? sFileName { get; set; }

    public DateTime? dtUpdate { get; set; }

    public bool bIsEmbeddedFile { get; set; }

    public bool bLinked { get; set; }
}
