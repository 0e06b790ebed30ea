/*
 * Stores one uploaded file's bytes with its name, MD5 text, optional MIME type, optional
 * auto-import id and the time and user of the last change.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway;

[Table(nameof(tblEmbeddedFile))]
public class tblEmbeddedFile
{
    [Key]
    public int lEmbeddedFileID { get; set; }

    public int? lUpdateUserID { get; set; }

    public DateTime? dtUpdate { get; set; }

    /// <summary>
    /// Required binary content; the null! initializer only silences the compiler, so a value must
    /// be set before saving.
    /// </summary>
    public byte[] oFile { get; set; } = null!;

    public string sMD5 { get; set; } = null!;

    public string sFileName { get; set; } = null!;

    public int? lAutoImportID { get; set; }

    public string? sMimeType { get; set; }
}
