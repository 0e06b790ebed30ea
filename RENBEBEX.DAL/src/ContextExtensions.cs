/*
 * Declares plain row classes named after stored procedures, each holding one returned row as
 * get/set properties with no logic and no mapping attributes. Nothing here runs on its own: a
 * caller creates or fills one instance per row, and with no column attributes any name-based
 * mapping ties each property to a column of the same name and a compatible type. A non-nullable
 * property cannot hold a NULL column value, so a nullable column must map to a Nullable<T> or
 * string property. Many classes repeat the same shape under different names, such as the selected
 * and unselected list pairs. They stay distinct types, so one cannot be passed where another is
 * expected without a conversion. Flags are int in some classes and bool or byte in others, so a
 * value read as bool in one class may be an int in another.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Core.Objects;
    using System.Data.SqlClient;

    /// <summary>
    /// Dashboard row of an integer ID and a name, where sDashName may be null but lDashboardID
    /// always carries a number.
    /// </summary>
    public class sproc_Dashboard_ListGlobal_Result
    {
		public int lDashboardID { get; set; }
		public string sDashName { get; set; }
    }

    /// <summary>
    /// Batch-log row pairing a file name with its import status, where the status comes both as
    /// nullable IDs and as sImportStatus text.
    /// </summary>
    public class sproc_LoadBatchLog_Result
    {
        public int lBatchID { get; set; }
        public string sFileName { get; set; }
        public Nullable<System.DateTime> dtAdded { get; set; }
        /// <summary>
        /// lImportStatusID and detailedImportStatusId are separate nullable ints, so either can be
        /// null while the other is set, and nothing in this class keeps them consistent with
        /// sImportStatus.
        /// </summary>
        public Nullable<int> lImportStatusID { get; set; }
        public Nullable<int> detailedImportStatusId { get; set; }
        public string sImportStatus { get; set; }
        /// <summary>
        /// bBatchLog, bFileLinked, bBlobPresent and bDataTablePresent are int rather than bool, so
        /// callers compare them with numbers instead of testing true or false.
        /// </summary>
        public int bBatchLog  { get; set; }
        public string sImportOrigin  { get; set; }
        /// <summary>
        /// lEmbeddedFileID, lDocumentId and lWebFileUploadId are non-nullable ints, so an instance
        /// always holds some integer for each, 0 by default on a new object.
        /// </summary>
        public int lEmbeddedFileID  { get; set; }
        public int lDocumentId  { get; set; }
        public int bFileLinked  { get; set; }
        public int bBlobPresent  { get; set; }
        public int bDataTablePresent  { get; set; }
        public int lWebFileUploadId { get; set; }
    }

    /// <summary>
    /// Outcome row with an int bDeleted flag, an errorMessage text and the integers pID, sCount and
    /// step.
    /// </summary>
    public class sproc_WEB_DeleteThreshold_Result
    {
		public int bDeleted { get; set; }
        public string errorMessage { get; set; }
        public int pID { get; set; }
        public int sCount { get; set; }
        public int step { get; set; }
    }

    /// <summary>
    /// Level-type row of ID, name, optional importance and comment;
    /// sp_ListThresholdLevelType_Result further down declares the same four properties.
    /// </summary>
    public class sproc_WEB_ThresholdLevelType_Select_Result
    {
        public int lThresholdLevelTypeID { get; set; }
        public string sThresholdLevelType { get; set; }
        /// <summary>
        /// lImportance is nullable, so a level type may carry no importance value, and any code
        /// ordering by it has to decide where nulls go.
        /// </summary>
        public Nullable<int> lImportance { get; set; }
        public string sComment { get; set; }
    }

    /// <summary>
    /// Same five properties, with the same types and order, as the delete result above and the rule
    /// save result below; they remain separate classes, so code written for one cannot take the
    /// others.
    /// </summary>
    public class sproc_WEB_ThresholdObject_SaveOneGo_Result
    {
        public int bDeleted { get; set; }
        public string errorMessage { get; set; }
        public int pID { get; set; }
        public int sCount { get; set; }
        public int step { get; set; }
    }

    /// <summary>
    /// Third class of that shape; a change to one of the three does not carry over to the other
    /// two.
    /// </summary>
    public class sproc_WEB_ThresholdRuleObject_SaveOneGo_Result
    {
		public int bDeleted { get; set; }
		public string errorMessage { get; set; }
        public int pID { get; set; }
        public int sCount { get; set; }
        public int step { get; set; }
    }

    /// <summary>
    /// Threshold header row; bDeleted and bPreset are plain bool, while bComplianceGrid and the
    /// bAll flags are bool?, so they can also hold null.
    /// </summary>
    public class sproc_WEB_ThresholdTable_Select_Result
    {
        public int lThresholdID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public int lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public string sComment { get; set; }
        public bool bDeleted { get; set; }
        public bool bPreset { get; set; }
        public Nullable<bool> bComplianceGrid { get; set; }
        /// <summary>
        /// lStatusID is a nullable byte, so it holds 0 to 255 or null.
        /// </summary>
        public Nullable<byte> lStatusID { get; set; }
        /// <summary>
        /// Here the bAll flags list sample points before variables; sp_LoadThreshold_Result holds
        /// the same flags with variables first and adds sUpdateUser.
        /// </summary>
        public Nullable<bool> bAllSamplePoints { get; set; }
        public Nullable<bool> bAllVariables { get; set; }
        public Nullable<bool> bAllSources { get; set; }
        public Nullable<bool> bAllSampleTypes { get; set; }
        public Nullable<bool> bAllDataQualifiers { get; set; }
    }

    /// <summary>
    /// Rule row in which lThresholdRuleID always has a value and sRuleName may be null.
    /// </summary>
    public class sproc_WEB_Threshold_CheckAndDelete_Result
    {
        public int lThresholdRuleID { get; set; }
        public string sRuleName { get; set; }
    }

    /// <summary>
    /// Full sample-point row with the site's names appended; the unselected and by-threshold
    /// classes below declare the same properties in the same order.
    /// </summary>
    public class sp_ListSamplePointByThresholdRule_Result
    {
        public int lSamplePointID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public int lSiteID { get; set; }
        public int lUpdateUserID { get; set; }
        /// <summary>
        /// dtUpdate is a non-nullable DateTime here, unlike the nullable dtUpdate in the threshold
        /// classes, so a new instance starts at DateTime.MinValue.
        /// </summary>
        public System.DateTime dtUpdate { get; set; }
        public int lOrder { get; set; }
        /// <summary>
        /// Main and secondary X, Y and Z coordinates are separate nullable doubles, so any single
        /// axis can be missing on its own.
        /// </summary>
        public Nullable<double> dMainLocX { get; set; }
        public Nullable<double> dMainLocY { get; set; }
        public Nullable<double> dMainLocZ { get; set; }
        public Nullable<double> dSecLocX { get; set; }
        public Nullable<double> dSecLocY { get; set; }
        public Nullable<double> dSecLocZ { get; set; }
        public int lSamplePointTypeID { get; set; }
        public string sComment { get; set; }
        public bool bDeleted { get; set; }
        public Nullable<int> lResultSPTID { get; set; }
        public bool bPreset { get; set; }
        public Nullable<int> lContactID { get; set; }
        /// <summary>
        /// sUDF1 to sUDF15 are plain strings with no declared length; sProjection and sDatum are
        /// declared between sUDF5 and sUDF6.
        /// </summary>
        public string sUDF1 { get; set; }
        public string sUDF2 { get; set; }
        public string sUDF3 { get; set; }
        public string sUDF4 { get; set; }
        public string sUDF5 { get; set; }
        public string sProjection { get; set; }
        public string sDatum { get; set; }
        public string sUDF6 { get; set; }
        public string sUDF7 { get; set; }
        public string sUDF8 { get; set; }
        public string sUDF9 { get; set; }
        public string sUDF10 { get; set; }
        public string sUDF11 { get; set; }
        public string sUDF12 { get; set; }
        public string sUDF13 { get; set; }
        public string sUDF14 { get; set; }
        public string sUDF15 { get; set; }
        public Nullable<bool> bKey { get; set; }
        /// <summary>
        /// lStatusID is again a nullable byte, and bKey is bool?, giving three states: true, false
        /// or null.
        /// </summary>
        public Nullable<byte> lStatusID { get; set; }
        /// <summary>
        /// Site short and long names sit on each row beside lSiteID, so the row carries them
        /// without a separate site lookup.
        /// </summary>
        public string sSiteShortName { get; set; }
        public string sSiteLongName { get; set; }
    }

    /// <summary>
    /// Cut-down unselected sample-point row with only the ID, order and site names, leaving out
    /// coordinates, UDF text and status.
    /// </summary>
    public class sp_ListSamplePointByThresholdUnselectedFastForSearch_Result
    {
        public int lSamplePointID { get; set; }
        public int lOrder { get; set; }
        public string sSiteShortName { get; set; }
        public string sSiteLongName { get; set; }
    }

    /// <summary>
    /// Same properties as sp_ListSamplePointByThresholdRule_Result; only the class name tells the
    /// two apart.
    /// </summary>
    public class sp_ListSamplePointByThresholdUnselected_Result
    {
        public int lSamplePointID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public int lSiteID { get; set; }
        public int lUpdateUserID { get; set; }
        public System.DateTime dtUpdate { get; set; }
        public int lOrder { get; set; }
        public Nullable<double> dMainLocX { get; set; }
        public Nullable<double> dMainLocY { get; set; }
        public Nullable<double> dMainLocZ { get; set; }
        public Nullable<double> dSecLocX { get; set; }
        public Nullable<double> dSecLocY { get; set; }
        public Nullable<double> dSecLocZ { get; set; }
        public int lSamplePointTypeID { get; set; }
        public string sComment { get; set; }
        public bool bDeleted { get; set; }
        public Nullable<int> lResultSPTID { get; set; }
        public bool bPreset { get; set; }
        public Nullable<int> lContactID { get; set; }
        public string sUDF1 { get; set; }
        public string sUDF2 { get; set; }
        public string sUDF3 { get; set; }
        public string sUDF4 { get; set; }
        public string sUDF5 { get; set; }
        public string sProjection { get; set; }
        public string sDatum { get; set; }
        public string sUDF6 { get; set; }
        public string sUDF7 { get; set; }
        public string sUDF8 { get; set; }
        public string sUDF9 { get; set; }
        public string sUDF10 { get; set; }
        public string sUDF11 { get; set; }
        public string sUDF12 { get; set; }
        public string sUDF13 { get; set; }
        public string sUDF14 { get; set; }
        public string sUDF15 { get; set; }
        public Nullable<bool> bKey { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public string sSiteShortName { get; set; }
        public string sSiteLongName { get; set; }
    }

    /// <summary>
    /// Third copy of the full sample-point row shape, kept as its own type.
    /// </summary>
    public class sp_ListSamplePointByThreshold_Result
    {
        public int lSamplePointID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public int lSiteID { get; set; }
        public int lUpdateUserID { get; set; }
        public System.DateTime dtUpdate { get; set; }
        public int lOrder { get; set; }
        public Nullable<double> dMainLocX { get; set; }
        public Nullable<double> dMainLocY { get; set; }
        public Nullable<double> dMainLocZ { get; set; }
        public Nullable<double> dSecLocX { get; set; }
        public Nullable<double> dSecLocY { get; set; }
        public Nullable<double> dSecLocZ { get; set; }
        public int lSamplePointTypeID { get; set; }
        public string sComment { get; set; }
        public bool bDeleted { get; set; }
        public Nullable<int> lResultSPTID { get; set; }
        public bool bPreset { get; set; }
        public Nullable<int> lContactID { get; set; }
        public string sUDF1 { get; set; }
        public string sUDF2 { get; set; }
        public string sUDF3 { get; set; }
        public string sUDF4 { get; set; }
        public string sUDF5 { get; set; }
        public string sProjection { get; set; }
        public string sDatum { get; set; }
        public string sUDF6 { get; set; }
        public string sUDF7 { get; set; }
        public string sUDF8 { get; set; }
        public string sUDF9 { get; set; }
        public string sUDF10 { get; set; }
        public string sUDF11 { get; set; }
        public string sUDF12 { get; set; }
        public string sUDF13 { get; set; }
        public string sUDF14 { get; set; }
        public string sUDF15 { get; set; }
        public Nullable<bool> bKey { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public string sSiteShortName { get; set; }
        public string sSiteLongName { get; set; }
    }

    /// <summary>
    /// Sample-point type row; bDeleted is int here, bViewLog is bool?, and ySpecialTypeID is a
    /// nullable short ranging from -32768 to 32767.
    /// </summary>
    public class sp_ListSamplePointType_Result
    {
        public int lSamplePointTypeID { get; set; }
        public string sSamplePointType { get; set; }
        public int bDeleted { get; set; }
        public Nullable<bool> bViewLog { get; set; }
        public Nullable<short> ySpecialTypeID { get; set; }
    }

    /// <summary>
    /// History index row holding lThresholdHistoryID with a dtUpdate that may be null.
    /// </summary>
    public class sp_ListThresholdHistory_Result
    {
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public int lThresholdHistoryID { get; set; }
    }

    public class sp_ListThresholdLevelType_Result
    {
        public int lThresholdLevelTypeID { get; set; }
        public string sThresholdLevelType { get; set; }
        public Nullable<int> lImportance { get; set; }
        public string sComment { get; set; }
    }

    /// <summary>
    /// Threshold row as held in history, adding lThresholdHistoryID, dtHistoryCreated and
    /// sUpdateUser to the threshold fields.
    /// </summary>
    public class sp_LoadThresholdHistory_Result
    {
        public int lThresholdHistoryID { get; set; }
        public int lThresholdID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public int lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public string sComment { get; set; }
        /// <summary>
        /// bDeleted is int in this class but bool in sp_LoadThreshold_Result, so copying a history
        /// row into a current row needs a conversion for this field.
        /// </summary>
        public int bDeleted { get; set; }
        public bool bPreset { get; set; }
        public Nullable<bool> bComplianceGrid { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<bool> bAllVariables { get; set; }
        public Nullable<bool> bAllSamplePoints { get; set; }
        public Nullable<bool> bAllSources { get; set; }
        public Nullable<bool> bAllSampleTypes { get; set; }
        public Nullable<bool> bAllDataQualifiers { get; set; }
        public Nullable<System.DateTime> dtHistoryCreated { get; set; }
        public string sUpdateUser { get; set; }
    }

    /// <summary>
    /// Current threshold row; compared with sproc_WEB_ThresholdTable_Select_Result it adds
    /// sUpdateUser as text beside the numeric lUpdateUserID.
    /// </summary>
    public class sp_LoadThreshold_Result
    {
        public int lThresholdID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public int lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public string sComment { get; set; }
        public bool bDeleted { get; set; }
        public bool bPreset { get; set; }
        public Nullable<bool> bComplianceGrid { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<bool> bAllVariables { get; set; }
        public Nullable<bool> bAllSamplePoints { get; set; }
        public Nullable<bool> bAllSources { get; set; }
        public Nullable<bool> bAllSampleTypes { get; set; }
        public Nullable<bool> bAllDataQualifiers { get; set; }
        public string sUpdateUser { get; set; }
    }

    /// <summary>
    /// Calculation row in which most columns are nullable; lCalcID, bDeleted, bPreset and
    /// bAddPrefix always hold a value.
    /// </summary>
    public class usp_Calc_List_Result
    {
        public int lCalcID { get; set; }
        public string sCalcName { get; set; }
        public string sDisplayText { get; set; }
        /// <summary>
        /// sDisplayText and sEncodedText are independent strings, and nothing in this class keeps
        /// them in step.
        /// </summary>
        public string sEncodedText { get; set; }
        public Nullable<int> lVariableResultID { get; set; }
        /// <summary>
        /// bActive is a nullable byte rather than bool, holding 0 to 255 or null, and yCycle,
        /// yCycleFrom and yCycleTo use the same type.
        /// </summary>
        public Nullable<byte> bActive { get; set; }
        /// <summary>
        /// dtDateFrom and dtDateTo are both nullable, so a calculation may lack either bound.
        /// </summary>
        public Nullable<System.DateTime> dtDateFrom { get; set; }
        public Nullable<System.DateTime> dtDateTo { get; set; }
        public Nullable<byte> yCycle { get; set; }
        public Nullable<byte> yCycleFrom { get; set; }
        public Nullable<byte> yCycleTo { get; set; }
        public Nullable<int> lSourceID { get; set; }
        public Nullable<int> lUserID { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtCreation { get; set; }
        public Nullable<int> lResultLocationID { get; set; }
        public string sDescription { get; set; }
        public Nullable<byte> yCalcType { get; set; }
        public bool bDeleted { get; set; }
        public bool bPreset { get; set; }
        public Nullable<int> lDecimalPlaces { get; set; }
        public bool bAddPrefix { get; set; }
        /// <summary>
        /// dDetectionLimit is a nullable double and stays null when no value is supplied.
        /// </summary>
        public Nullable<double> dDetectionLimit { get; set; }
        public Nullable<bool> bCustomAllSamplePoints { get; set; }
        public Nullable<bool> bCustomAllVariables { get; set; }
        public Nullable<int> lCustomCalculationTypeID { get; set; }
        public Nullable<byte> lStatusID { get; set; }
    }

    /// <summary>
    /// Data-qualifier row of code and description; the unselected class next declares the same two
    /// strings, as does usp_ThresholdRule_ListDataQualifierUnselected_Result.
    /// </summary>
    public class usp_ComplianceGrid_ListDataQualifierSelected_Result
    {
        public string sDataQualifier { get; set; }
        public string sDescription { get; set; }
    }

    public class usp_ComplianceGrid_ListDataQualifierUnselected_Result
    {
        public string sDataQualifier { get; set; }
        public string sDescription { get; set; }
    }

    /// <summary>
    /// Sample-type pair, repeated unchanged in the unselected class below and in
    /// usp_ThresholdRule_ListSampleTypeUnselected_Result.
    /// </summary>
    public class usp_ComplianceGrid_ListSampleTypeSelected_Result
    {
        public int lSampleTypeID { get; set; }
        public string sSampleType { get; set; }
    }

    public class usp_ComplianceGrid_ListSampleTypeUnselected_Result
    {
        public int lSampleTypeID { get; set; }
        public string sSampleType { get; set; }
    }

    /// <summary>
    /// Variable row with unit text; this class and the two after it share the same properties in
    /// the same order.
    /// </summary>
    public class usp_ComplianceGrid_ListVariableByThresholdRuleSelected_Result
    {
        public int lVariableID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public int lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        /// <summary>
        /// dLessThanMultiplier, dPhysicalMin and dPhysicalMax are separate nullable doubles, so a
        /// variable may have no physical bound, only one, or both.
        /// </summary>
        public Nullable<double> dLessThanMultiplier { get; set; }
        public Nullable<double> dPhysicalMin { get; set; }
        public Nullable<double> dPhysicalMax { get; set; }
        public int lUnitID { get; set; }
        public Nullable<int> lDecimalPlaces { get; set; }
        public string sComment { get; set; }
        public bool bDeleted { get; set; }
        public Nullable<int> lOrder { get; set; }
        public bool bPreset { get; set; }
        /// <summary>
        /// sCASNumber and sUDF1 to sUDF5 are plain strings; these variable rows carry five UDF
        /// fields, against fifteen on the sample-point rows.
        /// </summary>
        public string sCASNumber { get; set; }
        public string sUDF1 { get; set; }
        public string sUDF2 { get; set; }
        public string sUDF3 { get; set; }
        public string sUDF4 { get; set; }
        public string sUDF5 { get; set; }
        public Nullable<bool> bKey { get; set; }
        /// <summary>
        /// iVariableTypeID is a nullable int, declared next to the nullable byte lStatusID.
        /// </summary>
        public Nullable<int> iVariableTypeID { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public string sUnit { get; set; }
    }

    public class usp_ComplianceGrid_ListVariableByThresholdSelected_Result
    {
        public int lVariableID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public int lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public Nullable<double> dLessThanMultiplier { get; set; }
        public Nullable<double> dPhysicalMin { get; set; }
        public Nullable<double> dPhysicalMax { get; set; }
        public int lUnitID { get; set; }
        public Nullable<int> lDecimalPlaces { get; set; }
        public string sComment { get; set; }
        public bool bDeleted { get; set; }
        public Nullable<int> lOrder { get; set; }
        public bool bPreset { get; set; }
        public string sCASNumber { get; set; }
        public string sUDF1 { get; set; }
        public string sUDF2 { get; set; }
        public string sUDF3 { get; set; }
        public string sUDF4 { get; set; }
        public string sUDF5 { get; set; }
        public Nullable<bool> bKey { get; set; }
        public Nullable<int> iVariableTypeID { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public string sUnit { get; set; }
    }

    public class usp_ComplianceGrid_ListVariableByThresholdUnselected_Result
    {
        public int lVariableID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public int lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public Nullable<double> dLessThanMultiplier { get; set; }
        public Nullable<double> dPhysicalMin { get; set; }
        public Nullable<double> dPhysicalMax { get; set; }
        public int lUnitID { get; set; }
        public Nullable<int> lDecimalPlaces { get; set; }
        public string sComment { get; set; }
        public bool bDeleted { get; set; }
        public Nullable<int> lOrder { get; set; }
        public bool bPreset { get; set; }
        public string sCASNumber { get; set; }
        public string sUDF1 { get; set; }
        public string sUDF2 { get; set; }
        public string sUDF3 { get; set; }
        public string sUDF4 { get; set; }
        public string sUDF5 { get; set; }
        public Nullable<bool> bKey { get; set; }
        public Nullable<int> iVariableTypeID { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public string sUnit { get; set; }
    }

    public class usp_ThresholdRule_ListDataQualifierUnselected_Result
    {
        public string sDataQualifier { get; set; }
        public string sDescription { get; set; }
    }

    /// <summary>
    /// Filter value row; lThresholdRuleID is nullable, so an entry can come back without a rule ID.
    /// </summary>
    public class usp_ThresholdRule_ListFilterListSelected_Result
    {
        public int lFilterListID { get; set; }
        public string sFilterValue { get; set; }
        public Nullable<int> lThresholdRuleID { get; set; }
    }

    /// <summary>
    /// Sample point with two optional linked sample-point IDs and the strings sLongNamef and
    /// sLongNamec; the IDs are nullable and the strings may be null.
    /// </summary>
    public class usp_ThresholdRule_ListSamplePointSelectedRefined_Result
    {
        public int lSamplePointID { get; set; }
        public string sLongName { get; set; }
        public Nullable<int> lFilterSamplePointID { get; set; }
        public Nullable<int> lComparisonSamplePointID { get; set; }
        public string sLongNamef { get; set; }
        public string sLongNamec { get; set; }
    }

    /// <summary>
    /// Minimal sample-point row of ID and long name.
    /// </summary>
    public class usp_ThresholdRule_ListSamplePointUnselected_Result
    {
        public int lSamplePointID { get; set; }
        public string sLongName { get; set; }
    }

    public class usp_ThresholdRule_ListSampleTypeUnselected_Result
    {
        public int lSampleTypeID { get; set; }
        public string sSampleType { get; set; }
    }

    /// <summary>
    /// Variable row of ID, long name and unit text.
    /// </summary>
    public class usp_ThresholdRule_ListVariableUnselected_Result
    {
        public int lVariableID { get; set; }
        public string sLongName { get; set; }
        public string sUnit { get; set; }
    }

    /// <summary>
    /// Rule listing row with optional start and end dates, plus level type and comparison type each
    /// given as an ID and its text.
    /// </summary>
    public class usp_ThresholdRule_List_Result
    {
        public int lThresholdRuleID { get; set; }
        public string sRuleName { get; set; }
        public Nullable<System.DateTime> dtStartDate { get; set; }
        public Nullable<System.DateTime> dtEndDate { get; set; }
        public Nullable<int> lThresholdLevelTypeID { get; set; }
        public string sThresholdLevelType { get; set; }
        /// <summary>
        /// yComparisonType is a nullable byte, and sComparisonTypeDescription holds its text.
        /// </summary>
        public Nullable<byte> yComparisonType { get; set; }
        public string sComparisonTypeDescription { get; set; }
        /// <summary>
        /// IsInDefaultStatus is an int rather than bool, so callers compare it with a number;
        /// lOrder is nullable, so a rule may have no order value.
        /// </summary>
        public int IsInDefaultStatus { get; set; }
        public Nullable<int> lOrder { get; set; }
    }
}
