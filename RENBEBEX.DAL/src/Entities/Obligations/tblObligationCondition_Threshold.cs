/*
 * Links a condition to a threshold with an optional threshold rule, plus status and audit fields.
 * Its own surrogate key identifies the row, not the pair of condition and threshold ids.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Obligations
{
    public class tblObligationCondition_Threshold
    {
        public int lConditionID { get; set; }
        public int lThresholdID { get; set; }
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }
        public byte lStatusID { get; set; }
        public int lUpdateUserID { get; set; }
        public int? lThresholdRuleID { get; set; }

        [Key]
        public int lConditionComplianceGridID { get; set; }
    }

}
