/*
 * Holds one data type row: its ID and name, nullable IDs for a related selection, folder, import,
 * site, source, sample type, email alert, threshold grid, suite and group, and a nullable
 * bUpdateInProgress flag.
 */
namespace RENBEBEX.DAL
{
    public class sproc_WEB_DataType_ListByUser_Result
    {
        public int lDataTypeID { get; set; } // lDataTypeID
        public string sName { get; set; } // sName
        public int? lSelectionID { get; set; } // lSelectionID
        public int? lSelectionFolderID { get; set; } // lSelectionFolderID
        public int? lAutoImportID { get; set; } // lAutoImportID
        public int? lSiteID { get; set; } // lSiteID
        public int? lSourceID { get; set; } // lSourceID
        public int? lSampleTypeID { get; set; } // lSampleTypeID
        public int? lEmailAlertID { get; set; } // lEmailAlertID
        public int? lThresholdGridID { get; set; } // lThresholdGridID
        public int? lSuiteID { get; set; } // lSuiteID
        public int? lGroupID { get; set; } // lGroupID
        public bool? bUpdateInProgress { get; set; } // bUpdateInProgress
    }
}
