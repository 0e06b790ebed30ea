/*
 * Maps one valid setting that options may point to, with a caller-assigned key, a setting id, a
 * required description of up to 50 characters and the options referencing it.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway.Entities.Options;

public class tblOptionsValidSetting
{
    /// <summary>
    /// Not generated by the database; the caller must supply a unique value on insert.
    /// </summary>
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public int lOptionsValidSettingsID { get; set; }
    public int lOptionsSettingID { get; set; }

    [Required]
    [StringLength(50)]
    public string sDescription { get; set; } = null!;

    public virtual ICollection<tblOption> tblOptions { get; set; }

    /// <summary>
    /// Starts the collection empty so code can add options to a new instance without a null check.
    /// </summary>
    public tblOptionsValidSetting()
    {
        tblOptions = new HashSet<tblOption>();
    }
}
