/*
 * Maps a data source record to the tblSource table through Entity Framework attributes, giving
 * each prefixed column a plain property name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.DataSources;

[Table("tblSource")]
public class DataSource
{
    /// <summary>
    /// With an int key and no other setting here, Entity Framework by convention expects the
    /// database to generate this value on insert.
    /// </summary>
    [Key]
    [Column("lSourceID")]
    public int Id { get; set; }

    [Column("sName")]
    [StringLength(50)]
    public string? Name { get; set; }

    [Column("lUpdateUserID")]
    public int UpdateUserId { get; set; }

    [Column("dtUpdate")]
    public DateTime? UpdateDate { get; set; }

    [Column("lContactID")]
    public int ContactId { get; set; }

    [Column("sDescription")]
    [StringLength(500)]
    public string? Description { get; set; }

    [Column("sComment")]
    [StringLength(1000)]
    public string? Comment { get; set; }

    /// <summary>
    /// Computed means Entity Framework reads this flag back from the database and leaves it out of
    /// inserts and updates, so setting IsDeleted in code is not saved.
    /// </summary>
    [Column("bDeleted")]
    [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
    public bool IsDeleted { get; set; }

    [Column("bPreset")]
    public bool Preset { get; set; }

    [Column("sUDF1")]
    [StringLength(100)]
    public string? UDF1 { get; set; }

    [Column("sUDF2")]
    [StringLength(100)]
    public string? UDF2 { get; set; }

    [Column("sUDF3")]
    [StringLength(100)]
    public string? UDF3 { get; set; }

    [Column("sUDF4")]
    [StringLength(100)]
    public string? UDF4 { get; set; }

    [Column("sUDF5")]
    [StringLength(100)]
    public string? UDF5 { get; set; }

    /// <summary>
    /// Stored as a nullable byte, so it holds either null or a value from 0 to 255.
    /// </summary>
    [Column("lStatusID")]
    public byte? StatusId { get; set; }

    [Column("bShowInMPField")]
    public bool ShowInMPField { get; set; }
}
