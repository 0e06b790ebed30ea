/*
 * Defines two entities. tblObligation_Condition is a condition under an obligation, with name,
 * comment, type, status, responsible contact, selection, dashboard, fifteen free-text UDF fields,
 * compliance and significance flags and an order, plus navigations to contact, obligation,
 * selection and condition type. tblObligation_ConditionComplianceGrid links a condition ID to a
 * compliance grid ID with an optional threshold rule. Neither class has a [Table] attribute.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    public partial class tblObligation_Condition
    {
        [Key]
        public int lConditionID { get; set; }

        [Required]
        public string sConditionName { get; set; }

        public string? sConditionComment { get; set; }

        public int lObligationID { get; set; }

        /// <summary>
        /// Computed by the database; setting it in code has no effect on the stored row.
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

        /// <summary>
        /// The UDF, S1UDF and S2UDF strings declare no length limit.
        /// </summary>
        public string? UDF1 { get; set; }

        public string? UDF2 { get; set; }

        public string? UDF3 { get; set; }

        public string? UDF4 { get; set; }

        public string? UDF5 { get; set; }

        public string? S1UDF1 { get; set; }

        public string? S1UDF2 { get; set; }

        public string? S1UDF3 { get; set; }

        public string? S1UDF4 { get; set; }

        public string? S1UDF5 { get; set; }

        public string? S2UDF1 { get; set; }

        public string? S2UDF2 { get; set; }

        public string? S2UDF3 { get; set; }

        public string? S2UDF4 { get; set; }

        public string? S2UDF5 { get; set; }

        public int? lUdfGroupId { get; set; }

        /// <summary>
        /// Three states: null when not set, otherwise true or false.
        /// </summary>
        public bool? bCompliant { get; set; }

        public bool bSignificant { get; set; }

        public int? lOrder { get; set; }

        public virtual tblContact tblContact { get; set; }

        public virtual tblObligation tblObligation { get; set; }

        public virtual tblSelection tblSelection { get; set; }

        public virtual tblObligation_Condition_Type tblObligation_Condition_Type { get; set; }
    }

    public partial class tblObligation_ConditionComplianceGrid
    {
        public int lConditionID { get; set; }

        public int lComplianceGridID { get; set; }

        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }

        public byte lStatusID { get; set; }

        public int lUpdateUserID { get; set; }

        public int? lThresholdRuleID { get; set; }

        /// <summary>
        /// Declared last, yet the [Key] attribute, not its position, makes it the primary key.
        /// </summary>
        [Key]
        public int lConditionComplianceGridID { get; set; }
    }
}
