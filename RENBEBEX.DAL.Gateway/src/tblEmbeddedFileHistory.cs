/*
 * Keeps an earlier copy of an embedded file: its bytes, MD5 text, name, MIME type and auto-import
 * id, plus the time and user of that change.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway;

[Table(nameof(tblEmbeddedFileHistory))]
public class tblEmbeddedFileHistory
{
    [Key]
    public int lEmbeddedFileHistoryID { get; set; }

    /// <summary>
    /// Nullable, so a history row can stay without a link to any current embedded file.
    /// </summary>
    public int? lEmbeddedFileID { get; set; }

    public int? lUpdateUserID { get; set; }

    public DateTime? dtUpdate { get; set; }

    public byte[] oFile { get; set; } = null!;

    /// <summary>
    /// Unlike tblEmbeddedFile, the history columns carry explicit length caps: 50 for the MD5 text,
    /// 400 for the name and 200 for the MIME type.
    /// </summary>
    [StringLength(50)]
    public string sMD5 { get; set; } = null!;

    [StringLength(400)]
    public string sFileName { get; set; } = null!;

    [StringLength(200)]
    public string? sMimeType { get; set; }

    public int? lAutoImportID { get; set; }
}
