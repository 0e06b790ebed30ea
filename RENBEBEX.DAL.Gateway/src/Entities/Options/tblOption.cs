/*
 * Maps one option: a default text, local and plural texts, and an optional link to a valid-setting
 * row. With no Table attribute, the table name follows configuration or convention.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway.Entities.Options;

public class tblOption
{
    [Key]
    public int lOptionsID { get; set; }

    [StringLength(50)]
    public string? sDefault { get; set; }

    [StringLength(500)]
    public string? sLocal { get; set; }

    [StringLength(500)]
    public string? sPlural { get; set; }

    /// <summary>
    /// Nullable foreign key, so an option can exist without any valid setting; the navigation below
    /// is then null.
    /// </summary>
    public int? lOptionsValidSettingsID { get; set; }

    public virtual tblOptionsValidSetting? tblOptionsValidSetting { get; set; }
}
