/*
 * Entity for tblTranslationData, holding one source-to-target value pair for a translation at a
 * sample point, plus a flag choosing interpolation.
 */
namespace RENBEBEX.DAL
{
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;

  using RENBEBEX.DAL.Gateway;

  [Table("tblTranslationData")]
  public partial class tblTranslationData
  {
    [Key]
    public int lTranslationDataID { get; set; }

    public int lTranslationID { get; set; }

    public int lSamplePointID { get; set; }

    /// <summary>
    /// Required and StringLength keep both values non-null and at most 50 characters.
    /// </summary>
    [Required]
    [StringLength(50)]
    public string sSourceVal { get; set; }

    [Required]
    [StringLength(50)]
    public string sTargetVal { get; set; }

    public bool bInterpolate { get; set; }
  }
}
