namespace RENBEBEX.DAL.Results.Documents;

#pragma warning disable CS1591

/// <summary>
/// Holds one loaded document with its descriptive fields, five optional coordinates, author and
/// dates, update user, an embedded file id with its flag, and deleted and status values.
/// </summary>
public class DocumentLoadResult
{
    public int lDocumentId { get; set; }
    public string? sDescription { get; set; }
    public string? sFileName { get; set; }
    /// <summary>
    /// Each of the five coordinates is nullable on its own, so code using them must check each one.
    /// </summary>
    public double? dX_TL { get; set; }
    public double? dY_TL { get; set; }
    public double? dZ { get; set; }
    public double? dX_BR { get; set; }
    public double? dY_BR { get; set; }
    public string? sAuthor { get; set; }
    public DateTime? dtDate { get; set; }
    public DateTime? dtUpdate { get; set; }
    public int lUpdateUserId { get; set; }
    public string? sUpdateUser { get; set; }
    public string? sFileDisplay { get; set; }
    /// <summary>
    /// Non-nullable int, so a document without an embedded file still carries a number, 0 if unset.
    /// </summary>
    public int lEmbeddedFileID { get; set; }
    public bool bIsEmbeddedFile { get; set; }
    public bool bDeleted { get; set; }
    /// <summary>
    /// A non-nullable byte with values from 0 to 255 that defaults to 0.
    /// </summary>
    public byte lStatusId { get; set; }
}
