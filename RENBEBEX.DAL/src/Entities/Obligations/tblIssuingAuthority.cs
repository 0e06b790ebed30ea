/*
 * Describes one issuing-authority row: a required name, a status byte, the last updating user and
 * a deleted flag the database computes, plus the obligations linked to it.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Obligations
{
    public class tblIssuingAuthority
    {
        public tblIssuingAuthority()
        {
            // Starts as an empty set, so code can add obligations to a new instance without a null
            // check.
            tblObligations = new HashSet<tblObligation>();
        }


        [Key]
        public int lIssuingAuthorityID { get; set; }


        [Required]
        public string sIssuingAuthorityName { get; set; }


        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }


        public byte lStatusID { get; set; }


        public int lUpdateUserID { get; set; }


        public virtual ICollection<tblObligation> tblObligations { get; set; }
    }
}
