/*
 * Wraps one row of the threshold-limits-for-graphing query by copying its nullable columns into
 * settable properties. Each row carries one limit value with its date, threshold and rule IDs,
 * type and level type, grid name, and whether a line is drawn after it.
 */
using RENBEBEX.DAL;
using System;

namespace RENBEBEX.BOL.ClientData.Compliance
{
    public class ThresholdLimitsForGraphingResult
    {
        public int? lThresholdID { get; set; }
        public int? lThresholdRuleID { get; set; }
        public int? yType { get; set; }
        public DateTime? dtDate { get; set; }
        public double? dLimit { get; set; }
        public bool? bDrawLineAfter { get; set; }
        public int? lComplianceThresholdID { get; set; }
        public string sThresholdLevelType { get; set; }
        public string sComplianceGridName { get; set; }

        /// <summary>
        /// lComplianceThresholdID is not copied here, so it stays null after this constructor
        /// unless a caller sets it.
        /// </summary>
        public ThresholdLimitsForGraphingResult(sproc_WEB_ThresholdLimitsForGraphing_Result pItem)
        {
            lThresholdID = pItem.lThresholdID;
            lThresholdRuleID = pItem.lThresholdRuleID;
            yType = pItem.yType;
            dtDate = pItem.dtDate;
            dLimit = pItem.dLimit;
            bDrawLineAfter = pItem.bDrawLineAfter;
            sThresholdLevelType = pItem.sThresholdLevelType;
            sComplianceGridName = pItem.sComplianceGridName;
        }
    }
}
