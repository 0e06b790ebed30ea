/*
 * Names an obligation group (required, at most 100 characters) and reaches its member obligations
 * through join rows of tblObligationGroup_Obligation.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Obligations;

[Table("tblObligationGroup")]
public class tblObligationGroup
{
    public tblObligationGroup()
    {
        // Created empty so members can be added before the group is saved.
        tblObligationGroup_Obligation = new HashSet<tblObligationGroup_Obligation>();
    }

    [Key]
    public int lObligationGroupId { get; set; }
    [Required]
    [StringLength(100)]
    public string sName { get; set; }

    public virtual ICollection<tblObligationGroup_Obligation> tblObligationGroup_Obligation { get; set; }
}
