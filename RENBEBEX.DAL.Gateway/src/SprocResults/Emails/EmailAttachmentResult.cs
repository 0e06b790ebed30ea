/*
 * Attachment row: embedded file id, file name, an HTML body part flag and the size in KB.
 */
namespace RENBEBEX.DAL.Gateway.SprocResults.Emails
{
    public class EmailAttachmentResult
    {
        public int lEmbeddedFileID { get; set; }
        public string sFileName { get; set; }
        public bool bHTMLBodyPart { get; set; }
        public decimal dSizeInKB { get; set; }
    }
}
