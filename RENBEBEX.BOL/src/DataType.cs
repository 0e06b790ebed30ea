/*
 * Carries one data type record as a serializable object. The second constructor copies it field by
 * field from a tblDataType row. The parameterless constructor leaves every field at its default,
 * for code that fills it through the properties.
 */
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Services;
using RENBEBEX.DAL;
using System;

namespace RENBEBEX.BOL
{
    [Serializable]
    public class DataType
    {
        public string sName { get; set; }
        public int lDataTypeID { get; set; }
        public int lAutoImportID { get; set; }
        public int? lSampleTypeID { get; set; }
        public int? lSelectionFolderID { get; set; }
        public int? lSelectionID { get; set; }
        public int? lSiteID { get; set; }
        public int? lSourceID { get; set; }
        public int? lThresholdGridID { get; set; }
        public int? lEmailAlertID { get; set; }

        #region Ctor

        public DataType()
        {
        }

        /// <summary>
        /// lAutoImportID is read with .Value, so a row whose lAutoImportID is null throws
        /// InvalidOperationException here. Every other nullable id is copied as it is, null
        /// included.
        /// </summary>
        public DataType(tblDataType pDataType)
        {
            sName = pDataType.sName;
            lDataTypeID = pDataType.lDataTypeID;
            lAutoImportID = pDataType.lAutoImportID.Value;
            lSampleTypeID = pDataType.lSampleTypeID;
            lSelectionFolderID = pDataType.lSelectionFolderID;
            lSelectionID = pDataType.lSelectionID;
            lSiteID = pDataType.lSiteID;
            lSourceID = pDataType.lSourceID;
            lThresholdGridID = pDataType.lThresholdGridID;
            lEmailAlertID = pDataType.lEmailAlertID;
        }

        #endregion
    }
}
