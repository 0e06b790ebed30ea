/*
 * Holds a source group entry for threshold screens, built from either the selected or the
 * unselected source group list result.
 */
using RENBEBEX.DAL;
using System;

namespace RENBEBEX.BOL.ClientData.Compliance
{
    public class Threshold_SourceGroupShort
    {
        public Nullable<int> lSourceGroupID { get; set; }
        public Nullable<int> lThresholdID { get; set; }
        public string sLongName { get; set; }

        public Threshold_SourceGroupShort(usp_Threshold_ListSourceGroup_Result pItem)
        {
            lSourceGroupID = pItem.lSourceGroupID;
            lThresholdID = pItem.lThresholdID;
            sLongName = pItem.sLongName;
        }

        /// <summary>
        /// Unselected rows belong to no threshold, so lThresholdID is set to null rather than
        /// copied.
        /// </summary>
        public Threshold_SourceGroupShort(usp_Threshold_ListSourceGroupUnselected_Result pItem)
        {
            lSourceGroupID = pItem.lSourceGroupID;
            lThresholdID = null;
            sLongName = pItem.sLongName;
        }
    }
}
