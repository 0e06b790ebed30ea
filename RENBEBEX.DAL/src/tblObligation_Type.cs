/*
 * Maps an obligation type with a required name, status and update user, and lists the obligations
 * of that type.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    public partial class tblObligation_Type
    {
        public tblObligation_Type()
        {
            tblObligations = new HashSet<tblObligation>();
        }

        [Key]
        public int lObligationTypeID { get; set; }

        [Required]
        public string sObligationTypeName { get; set; }

        /// <summary>
        /// Computed by the database, so it is not written from code.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }

        public byte lStatusID { get; set; }

        public int lUpdateUserID { get; set; }

        public virtual ICollection<tblObligation> tblObligations { get; set; }
    }
}
