/*
 * Carries one row of data-history information to the client, built either empty or from one of two
 * stored-procedure result types. The sp_ListDataHistory_Result constructor fills only the update
 * time, its text form and the history ID. The sproc_WEB_LoadDataHistory_Result constructor also
 * fills the sample point, variable, source, date, text, reference, comment and user fields. Every
 * other property keeps its default until a caller sets it.
 */
using System;

using RENBEBEX.DAL;

namespace RENBEBEX.BOL.ClientData
{
    public class DataHistory
    {
        /// <summary>
        /// dtUpdate and dtDate are paired with the text copies stUpdate and stDate, which the
        /// constructors produce with ToString in the current culture.
        /// </summary>
        public DateTime? dtUpdate { get; set; }    
        public string stUpdate { get; set; }      
        public long? lDataHistoryID { get; set; }
        public int? lSamplePointID { get; set; }
        public string sSamplePointLongName { get; set; }
        public int? lVariableID { get; set; }
        public string sVariableLongName { get; set; }
        public int? lSourceID { get; set; }
        public string sSource { get; set; }
        public DateTime? dtDate { get; set; }
        public string stDate { get; set; }
        public string sText { get; set; }
        public string sSampleRef { get; set; }
        public long? lDataID { get; set; }
        public string sComment { get; set; }
        public string sUpdateUser { get; set; }
        public double dValue { get; set; }
        public string sTag { get; set; }        
        public int lBatchId { get; set; }        
        public int bChanged { get; set; }
        
        public int bSampleTypeId { get; set; }
        public bool bDeleted { get; set; }

        public int lUpdateUserID { get; set; }

        public DateTime dtEndDate { get; set; }
        public double dLocationX { get; set; }
        public double dLocationY { get; set; }
        public double dLocationZ { get; set; }
        public int lOriginalUnitID { get; set; }
        public int? lFieldLogID { get; set; }
        public byte yCalculated { get; set; }
        public byte yCalcStatus { get; set; }
        public string sLabRef { get; set; }
        public bool bAutoValidation { get; set; }        
        public DateTime dtAnalysis { get; set; }
        public double dDetectionLimit { get; set; }
        public string sTestMethod { get; set; }
        public double dUncertainty { get; set; }
        public string sDataQualifier { get; set; }        
        public string sUDF1 { get; set; }        
        public string sUDF2 { get; set; }  
        public string sUDF3 { get; set; }  
        public string sUDF4 { get; set; }         
        public string sUDF5 { get; set; }  
        public bool bThresholdBreach { get; set; }
        public int lStatusId { get; set; }
        public int? lSampleRefId { get; set; }
        public int? lLabRefId { get; set; }
        public int sampleTypeId { get; set; }

        public DataHistory()
        {

        }

        /// <summary>
        /// Only three fields are set; the remaining properties stay null, zero or false.
        /// </summary>
        public DataHistory(RENBEBEX.DAL.sp_ListDataHistory_Result pItem)
        {
            dtUpdate = pItem.dtUpdate;
            lDataHistoryID = pItem.lDataHistoryID;
            // ToString on a nullable DateTime with no value gives an empty string, so a missing
            // update time becomes "" rather than null.
            stUpdate = pItem.dtUpdate.ToString();
        }

        /// <summary>
        /// Maps the web load result field by field; each date text field comes from the same value
        /// as its DateTime? counterpart.
        /// </summary>
        public DataHistory(RENBEBEX.DAL.sproc_WEB_LoadDataHistory_Result pItem)
        {
            dtUpdate = pItem.dtUpdate;
            lDataHistoryID = pItem.lDataHistoryID;
            stUpdate = pItem.dtUpdate.ToString();
            lSamplePointID = pItem.lSamplePointID;
            sSamplePointLongName = pItem.sSamplePointLongName;
            lVariableID = pItem.lVariableID;
            sVariableLongName = pItem.sVariableLongName;
            lSourceID = pItem.lSourceID;
            // The result's sSourceName is stored in sSource.
            sSource = pItem.sSourceName;
            dtDate = pItem.dtDate;
            // The same nullable rule as stUpdate applies: no date gives an empty string.
            stDate = pItem.dtDate.ToString();
            sText = pItem.sText;
            sSampleRef = pItem.sSampleRef;
            lDataID = pItem.lDataID;
            sComment = pItem.sComment;
            sUpdateUser = pItem.sUpdateUser;
        }                   
    }
}
