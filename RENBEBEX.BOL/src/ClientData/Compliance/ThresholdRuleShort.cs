/*
 * Flattens one row of the threshold rule list query into a lighter object that holds the rule's
 * ID, name, date range, level type and comparison type with their display texts, a default-status
 * flag and an order. The row constructor copies the values across and normalises two of them. The
 * empty constructor leaves every property at its default.
 */
using System;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.ClientData.Compliance
{
	public class ThresholdRuleShort
    {
        public Nullable<int> lThresholdRuleID { get; set; }
        public string sRuleName { get; set; }
        public Nullable<System.DateTime> dtStartDate { get; set; }
        public Nullable<System.DateTime> dtEndDate { get; set; }
        public Nullable<int> lThresholdLevelTypeID { get; set; }
        public string sThresholdLevelType { get; set; }
        public Nullable<byte> yComparisonType { get; set; }
        public string sComparisonTypeDescription { get; set; }
        /// <summary>
        /// A plain int rather than a nullable flag, so callers compare it with a number.
        /// </summary>
        public int IsInDefaultStatus { get; set; }
        public Nullable<int> Order { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ThresholdRuleShort"/> class.
        /// </summary>
        /// <param name="pItem">List threshold rule result item.</param>
        public ThresholdRuleShort(usp_ThresholdRule_List_Result pItem)
        {
            lThresholdRuleID = pItem.lThresholdRuleID;
            sRuleName = pItem.sRuleName;
            dtStartDate = pItem.dtStartDate;
            dtEndDate = pItem.dtEndDate;
            lThresholdLevelTypeID = pItem.lThresholdLevelTypeID;
            sThresholdLevelType = pItem.sThresholdLevelType;
            yComparisonType = pItem.yComparisonType;
            sComparisonTypeDescription = pItem.sComparisonTypeDescription;
            // The row's value is converted with Convert.ToInt32, so the property always holds a
            // number such as 0 or 1 and never the row's own type.
            IsInDefaultStatus = Convert.ToInt32(pItem.IsInDefaultStatus);
            // A missing order becomes 0, so objects built from a row never carry a null Order.
            // Objects built with the empty constructor still have null.
            Order = pItem.lOrder ?? 0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ThresholdRuleShort"/> class.
        /// </summary>
        public ThresholdRuleShort()
        {
            
        }
    }
}
