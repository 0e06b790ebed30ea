/*
 * dSizeInKB is a decimal, so sizes keep fractional kilobytes without binary rounding.
 */
namespace RENBEBEX.DAL.SprocResults;

public class usp_Email_ListAttachment_Result
{
    public int lEmbeddedFileID { get; set; }
    public string sFileName { get; set; }
    public bool bHTMLBodyPart { get; set; }
    public decimal dSizeInKB { get; set; }
}
