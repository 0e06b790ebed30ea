/*
 * Turns one usp_Selection_Details_Result row into selection flags, related ids and counts. It also
 * derives eDataTypeMode from which ids the row has set.
 */
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Services;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL
{
    public class SelectionDetails
    {
        public bool bSingleSite { get; set; }
        public bool bSingleSource { get; set; }
        public bool bNoThresholds { get; set; }

        public int? lAutoImportID { get; set; }
        public int? lEmailAlertID { get; set; }
        public int? lThresholdGridID { get; set; }
        public int? lSuiteID { get; set; }
        public int? lGroupID { get; set; }
        public int? lSiteID { get; set; }
        public int? lSourceID { get; set; }
        public int? lDataTypeID { get; set; }
        public DataTypeMode eDataTypeMode { get; set; }
        public int lSiteCount { get; set; }
        public int lSourceCount { get; set; }
        public bool isFiltered { get; set; }

        #region Properties

        /// <summary>
        /// True whenever lSiteID has a value, whatever bSingleSite holds.
        /// </summary>
        public bool RestrictToSingleSite
        {
            get { return lSiteID.HasValue; }
        }
        #endregion

        public SelectionDetails()
        { }

        public SelectionDetails(usp_Selection_Details_Result pSelDetails)
        {
            // A null flag in the row leaves the property false.
            if (pSelDetails.bSingleSite.HasValue) bSingleSite = pSelDetails.bSingleSite.Value;
            if (pSelDetails.bSingleSource.HasValue) bSingleSource = pSelDetails.bSingleSource.Value;
            if (pSelDetails.bNoThresholds.HasValue) bNoThresholds = pSelDetails.bNoThresholds.Value;
            lAutoImportID = pSelDetails.lAutoImportID;
            lEmailAlertID = pSelDetails.lEmailAlertID;
            lThresholdGridID = pSelDetails.lThresholdGridID;
            lSuiteID = pSelDetails.lSuiteID;
            lGroupID = pSelDetails.lGroupID;
            lDataTypeID = pSelDetails.lDataTypeID;
            lSiteID = pSelDetails.lSiteID;
            lSourceID = pSelDetails.lSourceID;
            // Both counts are read with .Value and throw InvalidOperationException when the row
            // holds null.
            lSourceCount = pSelDetails.lSourceCount.Value;
            lSiteCount = pSelDetails.lSiteCount.Value;
            // isFiltered is true for a selection that is not permanent.
            isFiltered = !(pSelDetails.IsPermanentSelection);

            // A data type id with a site id gives SiteDataType, even when a source id is also set.
            // With only a source id it gives SourceDataType: lDataTypeID 5, lSiteID null and
            // lSourceID 12 give SourceDataType. With neither, or with no data type id, the result
            // is NoDataType.
            if (lDataTypeID != null)
            {
                if (pSelDetails.lSiteID.HasValue)
                {
                    eDataTypeMode = DataTypeMode.SiteDataType;
                }
                else if (pSelDetails.lSourceID.HasValue)
                {
                    eDataTypeMode = DataTypeMode.SourceDataType;
                }
                else
                {
                    eDataTypeMode = DataTypeMode.NoDataType;
                }
            }
            else
            {
                eDataTypeMode = DataTypeMode.NoDataType;
            }
        }

    }
}
