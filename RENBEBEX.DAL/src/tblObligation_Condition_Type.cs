/*
 * Maps a condition type with a required name, status, update user and optional business area, and
 * lists the conditions of that type.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    public partial class tblObligation_Condition_Type
    {
        public tblObligation_Condition_Type()
        {
            tblObligation_Conditions = new HashSet<tblObligation_Condition>();
        }

        [Key]
        public int lObligationConditionTypeID { get; set; }

        [Required]
        public string sObligationConditionTypeName { get; set; }

        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }

        public byte lStatusID { get; set; }

        public int lUpdateUserID { get; set; }

        public int? lBusinessAreaID { get; set; }

        /// <summary>
        /// Not virtual, unlike the navigations in the related classes, so a subclass or proxy
        /// cannot override it.
        /// </summary>
        public ICollection<tblObligation_Condition> tblObligation_Conditions { get; set; }
    }
}
