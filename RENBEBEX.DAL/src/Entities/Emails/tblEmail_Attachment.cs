using RENBEBEX.DAL.Entities.Documents;

namespace RENBEBEX.DAL.Entities.Emails;

/// <summary>
/// Attaches an embedded file to an email; the email and file pair is the key.
/// </summary>
public class tblEmail_Attachment
{
    public int lEmailID { get; set; }

    public int lEmbeddedFileID { get; set; }

    public virtual tblEmbeddedFile tblEmbeddedFile { get; set; }
}
