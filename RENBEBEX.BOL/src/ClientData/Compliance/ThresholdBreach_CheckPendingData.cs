/*
 * Copies one row of the pending-data threshold breach check result from the data layer into a
 * standalone object with the same nullable fields.
 */
using RENBEBEX.DAL;
using System;

namespace RENBEBEX.BOL.ClientData.Compliance
{
    public class ThresholdBreach_CheckPendingData
    {
        public Nullable<bool> bExceedance { get; set; }
        public Nullable<bool> bTooComplicated { get; set; }
        public Nullable<double> dLowerLimit { get; set; }
        public Nullable<double> dUpperLimit { get; set; }
        public Nullable<int> lCheckedDataID { get; set; }
        public Nullable<int> lComparedDataID { get; set; }
        public Nullable<int> lDecimalPlaces { get; set; }
        public Nullable<int> lThresholdInstanceID { get; set; }
        public Nullable<int> lThresholdLevelTypeID { get; set; }
        public Nullable<int> lThresholdRuleID { get; set; }
        public string sAction { get; set; }
        public string sRuleName { get; set; }
        /// <summary>
        /// Kept as a nullable int; the copy does not map it to the BreachImportance enum.
        /// </summary>
        public Nullable<int> lImportance { get; set; }

        /// <summary>
        /// Assigns every field one-to-one from pItem with no conversion, so a null field in the row
        /// stays null here; a null pItem throws NullReferenceException at the first assignment.
        /// </summary>
        public ThresholdBreach_CheckPendingData(usp_ThresholdBreach_CheckPendingData_Result pItem)
        {
            bExceedance = pItem.bExceedance;
            bTooComplicated = pItem.bTooComplicated;
            dLowerLimit = pItem.dLowerLimit;
            dUpperLimit = pItem.dUpperLimit;
            lCheckedDataID = pItem.lCheckedDataID;
            lComparedDataID = pItem.lComparedDataID;
            lDecimalPlaces = pItem.lDecimalPlaces;
            lThresholdInstanceID = pItem.lThresholdInstanceID;
            lThresholdLevelTypeID = pItem.lThresholdLevelTypeID;
            lThresholdRuleID = pItem.lThresholdRuleID;
            sAction = pItem.sAction;
            sRuleName = pItem.sRuleName;
            lImportance = pItem.lImportance;
        }

        /// <summary>
        /// Leaves every property null, for callers that fill the object themselves or need a
        /// parameterless constructor.
        /// </summary>
        public ThresholdBreach_CheckPendingData()
        {
        }
    }
}
