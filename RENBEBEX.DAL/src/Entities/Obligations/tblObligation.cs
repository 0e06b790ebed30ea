/*
 * Represents one row of tblObligation. It holds a required name of at most 1200 characters, an
 * issue date and an optional review date, a reference, type and issuing-body ids, a comment, and
 * status and audit fields. Collections reach its group memberships, conditions and document links,
 * and single references reach its issuing authority and its type.
 */
using RENBEBEX.DAL.Entities.Contacts;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Obligations
{    
    [Table("tblObligation")]
    public class tblObligation
    {
        public tblObligation()
        {
            // The constructor creates all three collections empty, so a new obligation can collect
            // memberships, conditions and document links before it is saved.
            tblObligationGroup_Obligation = new HashSet<tblObligationGroup_Obligation>();
            tblObligationCondition = new HashSet<tblObligationCondition>();
            tblObligation_Document = new HashSet<tblObligation_Document>();
        }


        [Key]
        public int lObligationID { get; set; }
        
        [Required]
        [StringLength(1200)]
        public string sObligationName { get; set; }
        
        public DateTime dtObligationIssue { get; set; }
        
        /// <summary>
        /// Nullable, unlike the issue date, so an obligation can exist with no review date set.
        /// </summary>
        public DateTime? dtObligationReview { get; set; }
        
        [StringLength(500)]
        public string sObligationReference { get; set; }
        
        public int lObligationTypeID { get; set; }
                        
        public int lIssuingBodyID { get; set; }
        
        public string sObligationComment { get; set; }
        
        /// <summary>
        /// The Computed option marks this flag as generated by the database on insert and update,
        /// so its value comes back from the store.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }
        
        public byte lStatusID { get; set; }
        
        public int lUpdateUserID { get; set; }
        
        public int? lUdfGroupId { get; set; }
        
        public DateTime dtUpdate { get; set; }


        public virtual ICollection<tblObligationGroup_Obligation> tblObligationGroup_Obligation { get; set; }


        public virtual ICollection<tblObligationCondition> tblObligationCondition { get; set; }


        public virtual ICollection<tblObligation_Document> tblObligation_Document { get; set; }

        public virtual tblIssuingAuthority tblIssuingAuthority { get; set; }
        public virtual tblObligation_Type tblObligation_Type { get; set; }
    }
}
