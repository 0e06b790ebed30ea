/*
 * Holds one row of a breakdown report: obligation and condition ids and names, type and authority
 * names, six totals, six matching per-item counts, and rule, task, schedule and type names.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Results.Obligations
{
    #nullable disable
    public class usp_Report_ObligationConditionBreakdown_Result
    {
        /// <summary>
        /// The obligation and condition ids are nullable here, so a row may lack either one.
        /// </summary>
        public int? lObligationID { get; set; }
        public string sObligationName { get; set; }
        public int? lConditionID { get; set; }
        public string sConditionName { get; set; }
        public string sObligationTypeName { get; set; }
        public string sIssuingAuthorityName { get; set; }
        /// <summary>
        /// All twelve counts are nullable longs, so callers must handle null separately from zero.
        /// </summary>
        public long? lComplianceDataPointsTotal { get; set; }
        public long? lBreachesTotal { get; set; }
        public long? lScheduleExpectedTotal { get; set; }
        public long? lScheduleRecordedTotal { get; set; }
        public long? lTasksRunTotal { get; set; }
        public long? lTasksCompleteTotal { get; set; }
        public long? lComplianceDataPoints { get; set; }
        public long? lBreaches { get; set; }
        public string sRuleName { get; set; }
        public long? lTasksRun { get; set; }
        public long? lTasksComplete { get; set; }
        public string sTaskName { get; set; }
        public long? lScheduleExpected { get; set; }
        public long? lScheduleRecorded { get; set; }
        public string sScheduleName { get; set; }
        public string sType { get; set; }
    }
}
