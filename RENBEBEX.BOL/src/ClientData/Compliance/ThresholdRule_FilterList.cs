using System;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.ClientData.Compliance
{
	/// <summary>
	/// One stored filter value that belongs to a rule.
	/// </summary>
	public class ThresholdRule_FilterList
    {
        public Nullable<int> lFilterListID { get; set; }
        public Nullable<int> lThresholdRuleID { get; set; }
        public string sFilterValue { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ThresholdRule_FilterList"/> class.
        /// </summary>
        /// <param name="pItem">List filter selected result item.</param>
        public ThresholdRule_FilterList(usp_ThresholdRule_ListFilterListSelected_Result pItem)
        {
            lFilterListID = pItem.lFilterListID;
            lThresholdRuleID = pItem.lThresholdRuleID;
            sFilterValue = pItem.sFilterValue;
        }
	}
}
