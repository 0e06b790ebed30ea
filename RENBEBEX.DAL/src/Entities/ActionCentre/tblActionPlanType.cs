/*
 * Entity row naming a kind of action plan, with two behaviour flags and the set of plans made
 * under it.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.ActionCentre
{
    [Table("tblActionPlanType")]
    public partial class tblActionPlanType
    {
        public tblActionPlanType()
        {
            // Empty set, not null, so code can enumerate or add plans on a new type straight away.
            tblActionPlans = new HashSet<tblActionPlan>();
        }

        [Key]
        public int lActionPlanTypeID { get; set; }

        [Required]
        [StringLength(200)]
        public string sTypeName { get; set; }

        public bool bDeleted { get; set; }

        public bool bIsSitePlan { get; set; }

        public bool bAutoAddMatchingData { get; set; }

        public virtual ICollection<tblActionPlan> tblActionPlans { get; set; }
    }
}
