/*
 * One attachment of an incoming email: the file bytes, an MD5 string, file name, MIME type and an
 * HTML body part flag. It also has optional auto import and update fields.
 */
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.DAL.Gateway.Results.Emails;

[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Old schema types")]
public class IncomingEmailAttachmentResult {
    public int lEmbeddedFileID { get; set; }

    public int? lUpdateUserID { get; set; }

    public DateTime? dtUpdate { get; set; }

    /// <summary>
    /// required forces every initializer to supply this array, though the array may still be empty.
    /// </summary>
    public required byte[] oFile { get; set; }

    public required string sMD5 { get; set; }

    public required string sFileName { get; set; }

    public int? lAutoImportID { get; set; }

    public required string sMimeType { get; set; }

    public bool bHTMLBodyPart { get; set; }

    public int lIncomingEmailAttachmentID { get; set; }
}
