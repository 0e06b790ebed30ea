/*
 * Holds an attachment's embedded file id, file name, HTML body part flag and decimal size, named
 * as kilobytes.
 */
namespace RENBEBEX.DAL.Results.Emails;

public class usp_Email_ListAttachment_Result
{
    public int lEmbeddedFileID { get; set; }
    public string sFileName { get; set; }
    public bool bHTMLBodyPart { get; set; }
    public decimal dSizeInKB { get; set; }
}
