using RENBEBEX.DAL;

namespace RENBEBEX.BOL.ClientData.Compliance
{
    /// <summary>
    /// Common outcome shape shared by threshold save, rule save and threshold delete, so callers
    /// can handle all three the same way.
    /// </summary>
    public class ThresholdSaveUpdateResult
    {
        public int? sCount { get; set; }
        public int? bDeleted { get; set; }
        public int? stepVal { get; set; }
        public string errorMessage { get; set; }
        public int? pID { get; set; }
        /// <summary>
        /// Leaves every member null, unlike the error constructor, which sets the -1 sentinels.
        /// </summary>
        public ThresholdSaveUpdateResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ThresholdSaveUpdateResult"/> class.
        /// </summary>
        /// <param name="pItem">Save one go result item.</param>
        public ThresholdSaveUpdateResult(sproc_WEB_ThresholdObject_SaveOneGo_Result pItem)
        {
            sCount = pItem.sCount;
            bDeleted = pItem.bDeleted;
            stepVal = pItem.step;
            errorMessage = pItem.errorMessage;
            pID = pItem.pID;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ThresholdSaveUpdateResult"/> class.
        /// </summary>
        /// <param name="pItem">Save one go result item.</param>
        public ThresholdSaveUpdateResult(sproc_WEB_ThresholdRuleObject_SaveOneGo_Result pItem)
        {
            sCount = pItem.sCount;
            bDeleted = pItem.bDeleted;
            stepVal = pItem.step;
            errorMessage = pItem.errorMessage;
            pID = pItem.pID;
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ThresholdSaveUpdateResult"/> class.
        /// </summary>
        /// <param name="pItem">Delete threshold rule result item.</param>
        public ThresholdSaveUpdateResult(sproc_WEB_DeleteThreshold_Result pItem)
        {
            sCount = pItem.sCount;
            bDeleted = pItem.bDeleted;
            stepVal = pItem.step;
            errorMessage = pItem.errorMessage;
            pID = pItem.pID;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ThresholdSaveUpdateResult"/> class.
        /// </summary>
        /// <param name="perrorMessage">The error message.</param>
        public ThresholdSaveUpdateResult(string perrorMessage)
        {
            sCount = -1;
            bDeleted = 0;
            stepVal = -1;
            errorMessage = perrorMessage;
        }
    }
}
