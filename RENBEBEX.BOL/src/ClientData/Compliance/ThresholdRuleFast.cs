using System;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.ClientData.Compliance
{
	/// <summary>
	/// Minimal rule view of an ID and a name, returned by the check-and-delete call or used to
	/// carry an error message.
	/// </summary>
	public class ThresholdRuleFast
    {
        public Nullable<int> lThresholdRuleID { get; set; }
        public string sRuleName { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ThresholdRuleFast"/> class.
        /// </summary>
        /// <param name="pItem">Check and delete fast result item.</param>
        public ThresholdRuleFast(sproc_WEB_Threshold_CheckAndDelete_Result pItem)
        {
            lThresholdRuleID = pItem.lThresholdRuleID;
            sRuleName= pItem.sRuleName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ThresholdRuleFast"/> class.
        /// </summary>
        /// <param name="errorMessage">The error message.</param>
        public ThresholdRuleFast(string errorMessage)
        {
            lThresholdRuleID = 0;
            sRuleName = errorMessage;
        }
	}
}
