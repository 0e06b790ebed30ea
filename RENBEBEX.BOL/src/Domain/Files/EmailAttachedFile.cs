/*
 * Extends EmbeddedFile with an attachment id, a visual flag and a MIME type, and inherits bytes,
 * name and FileType.
 */
using RENBEBEX.BOL.Domain.Documents;

namespace RENBEBEX.BOL.Domain.Files
{
    using EmbeddedFile = RENBEBEX.BOL.Domain.Documents.EmbeddedFile;
    public class EmailAttachedFile : EmbeddedFile
    {
        public int EmailAttachmentId { get; set; }
        public bool IsVisual { get; set; }
        public string MimeType { get; set; }
    }
}
