/*
 * Keeps only the sample point id and site long name from a threshold sample-point search result;
 * the id stays nullable as in the source row.
 */
using System;

namespace RENBEBEX.BOL.ClientData.SitesSamplePoints
{
    public class SiteGroupSamplePointShortForSearch
    {
        public SiteGroupSamplePointShortForSearch(RENBEBEX.DAL.sp_ListSamplePointByThresholdUnselectedFastForSearch_Result pItem) 
        {
            lSamplePointID = pItem.lSamplePointID;
            sSiteLongName = pItem.sSiteLongName;
        }

        public Nullable<int> lSamplePointID { get; set; }
        public string sSiteLongName { get; set; }
    }
}
