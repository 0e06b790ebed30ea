/*
 * A short sample type with ID, name, description, report name and change date.
 */
using RENBEBEX.DAL.Results.Selections;
using System;

namespace RENBEBEX.BOL.ClientData.SitesSamplePoints
{
    public class SampleTypeShort
    {
        public SampleTypeShort() { }

        /// <summary>
        /// Only ID and name come from the result; description and report name become empty strings
        /// and dtChanged is set to null.
        /// </summary>
        public SampleTypeShort(sproc_WEB_GiveMeSampleTypeListForMDEBySelection_Result pItem)
        {
            lSampleTypeID = pItem.lSampleTypeID;
            sSampleType = pItem.sSampleTypeName;
            sDescription = "";
            sReportName = "";
            dtChanged = null;
        }

        public int? lSampleTypeID { get; set; }
        public string sSampleType { get; set; }
        public string sDescription { get; set; }
        public string sReportName { get; set; }
        public DateTime? dtChanged { get; set; }
    }
}
