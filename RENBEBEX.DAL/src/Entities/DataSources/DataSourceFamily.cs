/*
 * Maps source family rows in tblSourceFamily; with no Column attributes, each property name is
 * used directly as its column name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.DataSources;

[Table("tblSourceFamily")]
public class DataSourceFamily
{
    [Key]
    public int lSourceFamilyID { get; set; }

    [StringLength(50)]
    public string? sLongName { get; set; }

    [StringLength(20)]
    public string? sShortName { get; set; }

    public int lUpdateUserID { get; set; }

    /// <summary>
    /// Non-nullable, so an unset value is saved as DateTime.MinValue rather than null.
    /// </summary>
    public DateTime dtUpdate { get; set; }

    [StringLength(1000)]
    public string? sComment { get; set; }

    [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
    public bool bDeleted { get; set; }

    public byte? lStatusID { get; set; }
}
