/*
 * Maps an uploaded file in tblWebFileUpload, storing its name and full content bytes along with a
 * processed flag, the time it was added and an auto import id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.FileUploader;

[Table("tblWebFileUpload")]
public class WebFileUpload
{
    [Key]
    [Column("lWebFileUploadId")]
    public int Id { get; set; }

    [Column("FileName")]
    [Required]
    public string FileName { get; set; } = null!;

    /// <summary>
    /// The whole file is held in memory as one byte array when this entity is loaded.
    /// </summary>
    [Column("FileContent")]
    [Required]
    public byte[] FileContent { get; set; } = null!;

    [Column("Processed")]
    public bool Processed { get; set; }

    [Column("dtAdded")]
    public DateTime AddedOn { get; set; }

    [Column("lAutoImportId")]
    public int AutoImportId { get; set; }
}
