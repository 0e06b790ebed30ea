/*
 * Link row between an obligation group and an obligation with its own key; nothing in this class
 * stops the same pair being stored twice.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    public partial class tblObligationGroup_Obligation
    {
        [Key]
        public int lObligationGroup_ObligationId { get; set; }

        public int lObligationGroupId { get; set; }

        public int lObligationId { get; set; }

        public virtual tblObligation tblObligation { get; set; }

        public virtual tblObligationGroup tblObligationGroup { get; set; }
    }
}
