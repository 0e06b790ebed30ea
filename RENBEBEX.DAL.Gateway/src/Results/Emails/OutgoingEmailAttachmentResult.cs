/*
 * One attachment of an outgoing email: embedded file id, file name, HTML body part flag, and size
 * in kilobytes as a decimal.
 */
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.DAL.Gateway.Results.Emails;

[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Old schema types")]
public class OutgoingEmailAttachmentResult {
    public int lEmbeddedFileID { get; set; }

    public string sFileName { get; set; }

    public bool bHTMLBodyPart { get; set; }

    public decimal dSizeInKB { get; set; }
}
