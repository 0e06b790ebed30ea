/*
 * Describes a condition type row with a required name, status, updating user, optional business
 * area and a deleted flag the database computes, and lists the conditions of that type.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Obligations
{
    public class tblObligationConditionType
    {
        public tblObligationConditionType()
        {
            // Starts empty, so conditions can be added to a new type without a null check.
            tblObligationConditions = new HashSet<tblObligationCondition>();
        }


        [Key]
        public int lObligationConditionTypeID { get; set; }


        [Required]
        public string sObligationConditionTypeName { get; set; }


        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }


        public byte lStatusID { get; set; }


        public int lUpdateUserID { get; set; }


        public ICollection<tblObligationCondition> tblObligationConditions { get; set; }


        public int? lBusinessAreaID { get; set; }

    }

}
