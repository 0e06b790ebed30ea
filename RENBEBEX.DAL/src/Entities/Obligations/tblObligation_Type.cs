/*
 * Describes an obligation type row with a required name, status, updating user and a deleted flag
 * the database computes, and lists the obligations of that type.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Obligations
{
    public class tblObligation_Type
    {
        public tblObligation_Type()
        {
            // Starts empty, so a new type can collect obligations without a null check.
            tblObligations = new HashSet<tblObligation>();
        }


        [Key]
        public int lObligationTypeID { get; set; }


        [Required]
        public string sObligationTypeName { get; set; }


        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }


        public byte lStatusID { get; set; }


        public int lUpdateUserID { get; set; }


        public virtual ICollection<tblObligation> tblObligations { get; set; }
    }

}
