/*
 * Joins one obligation to one group. The pair of ids sits beside a separate surrogate key, and
 * references to both ends allow navigation either way.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Obligations;

public class tblObligationGroup_Obligation
{
    [Key]
    public int lObligationGroup_ObligationId { get; set; }
    public int lObligationGroupId { get; set; }
    public int lObligationId { get; set; }

    public virtual tblObligation tblObligation { get; set; }

    public virtual tblObligationGroup tblObligationGroup { get; set; }

}
