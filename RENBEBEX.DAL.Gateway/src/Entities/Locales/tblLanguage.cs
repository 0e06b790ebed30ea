/*
 * Maps one language: a caller-assigned numeric id, a required language code of up to 10 characters
 * and a required display name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway.Entities.Locales;

[Table(nameof(tblLanguage))]
public class tblLanguage
{
    /// <summary>
    /// Not generated by the database, so every insert must set a distinct id itself; one left unset
    /// is saved as 0.
    /// </summary>
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public int lLanguageID { get; set; }

    [Required]
    [StringLength(10)]
    public string sLanguageCode { get; set; } = null!;

    [Required]
    public string sDisplayName { get; set; } = null!;
}
