/*
 * Holds one condition attached to an obligation through lObligationID. It has a required name and
 * optional type, status, responsible contact, selection, dashboard, order and compliance values.
 * Fifteen free-text slots come in three groups of five (UDF, S1UDF, S2UDF), next to an optional
 * UDF group id. Navigation references reach the owning obligation, the contact, the selection and
 * the condition type.
 */
using RENBEBEX.DAL.Entities.Contacts;
using RENBEBEX.DAL.Entities.Selections;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Obligations
{
    public class tblObligationCondition
    {
        [Key]
        public int lConditionID { get; set; }


        [Required]
        public string sConditionName { get; set; }


        public string sConditionComment { get; set; }


        public int lObligationID { get; set; }


        /// <summary>
        /// The Computed option marks this flag as generated by the database on insert and update.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }


        public byte lStatusID { get; set; }

        public int lUpdateUserID { get; set; }

        public int? lObligationConditionTypeID { get; set; }

        public byte? iConditionStatus { get; set; }

        public int? lResponsibleContactId { get; set; }

        public int? lSelectionID { get; set; }

        public int? lDashboardID { get; set; }

        public string UDF1 { get; set; }

        public string UDF2 { get; set; }

        public string UDF3 { get; set; }

        public string UDF4 { get; set; }

        public string UDF5 { get; set; }

        public string S1UDF1 { get; set; }

        public string S1UDF2 { get; set; }

        public string S1UDF3 { get; set; }

        public string S1UDF4 { get; set; }

        public string S1UDF5 { get; set; }

        public string S2UDF1 { get; set; }

        public string S2UDF2 { get; set; }

        public string S2UDF3 { get; set; }

        public string S2UDF4 { get; set; }

        public string S2UDF5 { get; set; }

        public int? lUdfGroupId { get; set; }

        /// <summary>
        /// Nullable, so a condition can hold no compliance value at all besides true or false,
        /// while bSignificant always holds one.
        /// </summary>
        public bool? bCompliant { get; set; }

        public bool bSignificant { get; set; }

        public int? lOrder { get; set; }

        public DateTime? dtUpdate { get; set; }

        public virtual tblContact tblContact { get; set; }


        public virtual tblObligation tblObligation { get; set; }

        
        public virtual tblSelection tblSelection { get; set; }

        public virtual tblObligationConditionType tblObligationConditionType { get; set; }

    }

}
