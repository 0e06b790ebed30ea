using System;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.ClientData.Compliance
{
	/// <summary>
	/// Outcome of a single-call rule save. The counters and step come back from the stored
	/// procedure.
	/// </summary>
	public class ThresholdRuleSaveUpdateResult
    {
        public Nullable<int> sCount { get; set; }
        public Nullable<int> bDeleted { get; set; }
        public Nullable<int> stepVal { get; set; }
        public string errorMessage { get; set; }
        public Nullable<int> pID { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ThresholdRuleSaveUpdateResult"/> class.
        /// </summary>
        /// <param name="pItem">Save one go result item.</param>
        public ThresholdRuleSaveUpdateResult(sproc_WEB_ThresholdRuleObject_SaveOneGo_Result pItem)
        {
            sCount      = pItem.sCount;
            bDeleted    = pItem.bDeleted;
            stepVal     = pItem.step;
            errorMessage = pItem.errorMessage;
            pID = pItem.pID;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ThresholdRuleSaveUpdateResult"/> class.
        /// </summary>
        /// <param name="perrorMessage">The error message.</param>
        public ThresholdRuleSaveUpdateResult(string perrorMessage)
        {
            sCount = -1;
            bDeleted = 0;
            stepVal = -1;
            errorMessage = perrorMessage;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ThresholdRuleSaveUpdateResult"/> class.
        /// </summary>
        public ThresholdRuleSaveUpdateResult()
        {
            sCount = -1;
            bDeleted = 0;
            stepVal = -1;
            errorMessage = "";
        }

    }
}
