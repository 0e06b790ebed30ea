/*
 * Wraps one row of the unselected-source list for a threshold rule, copying the source id and name
 * unchanged.
 */
using RENBEBEX.DAL;
using System;

namespace RENBEBEX.BOL.ClientData.Compliance
{
    public class ThresholdRule_ListSourceUnselected
    {
        public Nullable<int> lSourceID { get; set; }
        public string sName { get; set; }

        public ThresholdRule_ListSourceUnselected(usp_ThresholdRule_ListSourceUnselected_Result pItem)
        {
            lSourceID = pItem.lSourceID;
            sName = pItem.sName;
        }
    }
}
