/*
 * Declares plain data classes that each hold one row of a result set: settable properties and no
 * behaviour, except usp_MonitoringSchedule_List_Result, which turns its nullable bAdHoc into the
 * non-nullable bool its interface asks for. The classes do not call each other. Callers create an
 * instance, fill the properties, and read them back. The two classes at the end are shaped for
 * Entity Framework code first. Key with Column(Order) builds a composite key,
 * DatabaseGenerated(None) marks key values as supplied rather than produced by the database, and
 * StringLength caps the length of text properties.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL.Interfaces;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;

namespace RENBEBEX.DAL
{
    #region ProcReturns

    /// <summary>
    /// Row holding a column's ID, name, optional resolved type and a status byte;
    /// usp_Batch_DataTable_ListColumns_Result has the same fields without lColumnID.
    /// </summary>
    public class usp_Batch_DataTable_Columns_ListDetails_Result
    {
        public int lColumnID { get; set; }
        public string sColName { get; set; }
        /// <summary>
        /// Nullable, so a row may carry no value here; test HasValue before reading Value, or an
        /// InvalidOperationException follows.
        /// </summary>
        public Nullable<int> lResolvesToColumnTypeID { get; set; }
        /// <summary>
        /// A byte, so the value must fall between 0 and 255; a number outside that range cannot be
        /// held in this property.
        /// </summary>
        public byte lStatus { get; set; }
    }
    
    /// <summary>
    /// Holds two text values of one cell side by side, Original and Current; either string may be
    /// null, so compare them with string.Equals rather than calling a method on one of them.
    /// </summary>
    public class usp_Batch_DataTable_GetCellDetails_Result
    {
        public string Original { get; set; }
        public string Current { get; set; }
    }
    
    public class usp_Batch_DataTable_Issue_Summary_Result
    {
        public int lDataTableID { get; set; }
        public string sName { get; set; }
        public int lIssueTypeID { get; set; }
        public string sIssueType { get; set; }
        /// <summary>
        /// lIssueCount is nullable although the ID fields beside it are not, so a summary row can
        /// exist with no count at all; null and zero are different values here.
        /// </summary>
        public Nullable<int> lIssueCount { get; set; }
    }
    
    /// <summary>
    /// Issue row tied to a data table by lDataTableID, with a type, a key string and two free data
    /// strings.
    /// </summary>
    public class usp_Batch_DataTable_Issue_TopList_Result
    {
        public int lDataTableID { get; set; }
        public int lIssueID { get; set; }
        public int lIssueTypeID { get; set; }
        public string sIssueType { get; set; }
        public string sIssueKey { get; set; }
        public string sData1 { get; set; }
        public string sData2 { get; set; }
        /// <summary>
        /// lColumnID, lRowID, lDataRowStartID and lOrderID are all nullable, so an issue row may
        /// name a column, a row, both or neither; check each with HasValue before use.
        /// </summary>
        public Nullable<int> lColumnID { get; set; }
        public Nullable<int> lRowID { get; set; }
        public Nullable<int> lDataRowStartID { get; set; }
        /// <summary>
        /// Nullable byte: either absent or a value from 0 to 255.
        /// </summary>
        public Nullable<byte> lOrderID { get; set; }
    }
    
    /// <summary>
    /// Because lColumnID is absent, rows of this type cannot be matched back to a column by ID,
    /// only by sColName.
    /// </summary>
    public class usp_Batch_DataTable_ListColumns_Result
    {
        public string sColName { get; set; }
        public Nullable<int> lResolvesToColumnTypeID { get; set; }
        public byte lStatus { get; set; }
    }
    
    /// <summary>
    /// Status byte per row of a data table, keyed by the lDataTableID and lRowID pair, neither of
    /// which may be null.
    /// </summary>
    public class usp_Batch_Rows_ListDetails_Result
    {
        public int lDataTableID { get; set; }
        public int lRowID { get; set; }
        public byte lStatus { get; set; }
    }
    
    /// <summary>
    /// All four CheckName classes share bDeleted, lStatusID and bAlias. bDeleted is a plain bool,
    /// while bAlias is nullable, so a null bAlias has to be handled apart from false.
    /// </summary>
    public class usp_CheckName_SamplePoint_Result
    {
        public int lSamplePointID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public bool bDeleted { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<bool> bAlias { get; set; }
    }
    
    public class usp_CheckName_Site_Result
    {
        public int lSiteID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public bool bDeleted { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<bool> bAlias { get; set; }
    }
    
    /// <summary>
    /// Unlike the other CheckName rows, this one has a single sName instead of a long and short
    /// name pair.
    /// </summary>
    public class usp_CheckName_Source_Result
    {
        public int lSourceID { get; set; }
        public string sName { get; set; }
        public bool bDeleted { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<bool> bAlias { get; set; }
    }
    
    public class usp_CheckName_Variable_Result
    {
        public int lVariableID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public bool bDeleted { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<bool> bAlias { get; set; }
    }
    
    /// <summary>
    /// Has exactly the same property names and types as usp_MonitoringSchedule_List_Result, but
    /// does not implement IMonitoringSchedule, so it cannot be passed where that interface is
    /// expected without copying its values across.
    /// </summary>
    public class usp_CompletenessChecker_ListByObligation_Result
    {
        public int lMonitoringScheduleID { get; set; }
        public string sName { get; set; }
        public string sComment { get; set; }
        public Nullable<System.DateTime> dtStart { get; set; }
        public Nullable<int> lFrequency { get; set; }
        public Nullable<double> dCustomFrequency { get; set; }
        public Nullable<int> lCustomFrequencyUnit { get; set; }
        public Nullable<double> dSampleDelay { get; set; }
        public Nullable<int> lSampleDelayUnits { get; set; }
        public Nullable<double> dAnalysisDelay { get; set; }
        public Nullable<int> lAnalysisDelayUnits { get; set; }
        public Nullable<System.DateTime> dtLastVisit { get; set; }
        public Nullable<bool> bSampleReference { get; set; }
        public Nullable<bool> bSendReminder { get; set; }
        public Nullable<double> dReminderDelay { get; set; }
        public Nullable<int> lReminderDelayUnits { get; set; }
        public Nullable<bool> bSendStatusReport { get; set; }
        public Nullable<double> dStatusReportDelay { get; set; }
        public Nullable<int> lStatusReportDelayUnits { get; set; }
        public Nullable<bool> bDeleted { get; set; }
        public Nullable<bool> bSendMissingResults { get; set; }
        public Nullable<bool> bSendMissingSamples { get; set; }
        public Nullable<bool> bInactive { get; set; }
        public Nullable<bool> bNextVisitManual { get; set; }
        public Nullable<System.DateTime> dtNextVisit { get; set; }
        public Nullable<double> dPercentageToComplete { get; set; }
        public string sProjectNumber { get; set; }
        public Nullable<bool> bFastTrack { get; set; }
        public string sSampleMatrix { get; set; }
        public Nullable<bool> bHazardous { get; set; }
        public Nullable<bool> bAdHoc { get; set; }
        public Nullable<bool> bManageSuites { get; set; }
        public Nullable<bool> bManualVariables { get; set; }
        public Nullable<int> lAutomaticSampleRefs { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public Nullable<bool> bManageTestCosts { get; set; }
    }
    
    /// <summary>
    /// lUpdateUserID is a plain int while dtUpdate is nullable, so a row must carry a user ID but
    /// may lack an update time. The bAll flags are nullable, giving true, false or absent.
    /// </summary>
    public class usp_ComplianceGrid_ListThreshold_Result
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
    }
    
    /// <summary>
    /// Date_Deleted is a non-nullable DateTime here, as in the SamplePoint and SiteGroup deleted
    /// lists. A null cannot be held, unlike the Site, Source, Suite and Variable deleted lists,
    /// where it is nullable.
    /// </summary>
    public class usp_Group_ListDeleted_Result
    {
        public string sKey { get; set; }
        public string Name { get; set; }
        public System.DateTime Date_Deleted { get; set; }
    }
    
    /// <summary>
    /// Pairs a picture ID with its description; the ID is required and the description may be null.
    /// </summary>
    public class usp_Links_GetLinksForObject_Result
    {
        public int lPictureID { get; set; }
        public string sDescription { get; set; }
    }
    
    public class usp_Lists_CoreObjects_Result
    {
        public string sDefault { get; set; }
        public string sLocal { get; set; }
        public string sPlural { get; set; }
    }
    
    /// <summary>
    /// lSiteID is a plain int, so every group row in this list carries a site.
    /// </summary>
    public class usp_Lists_Groups_Result
    {
        public int lGroupID { get; set; }
        public int lSiteID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
    }
    
    /// <summary>
    /// Same two properties and types as usp_Lists_Sources_Result, but a separate type, so values of
    /// one cannot be assigned to the other without copying.
    /// </summary>
    public class usp_Lists_SourcesForUser_Result
    {
        public int lSourceID { get; set; }
        public string sName { get; set; }
    }
    
    public class usp_Lists_Sources_Result
    {
        public int lSourceID { get; set; }
        public string sName { get; set; }
    }
    
    public class usp_Lists_Suites_Result
    {
        public int lSuiteID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
    }
    
    /// <summary>
    /// lSuiteId ends in a lower-case d, unlike the ID suffix used elsewhere; code that reads or
    /// binds the property by name must match that spelling exactly.
    /// </summary>
    public class usp_Lists_SuiteVariables_Result
    {
        public int lSuiteId { get; set; }
        public int lVariableID { get; set; }
    }
    
    public class usp_Lists_Units_Result
    {
        public int lUnitID { get; set; }
        public string sUnit { get; set; }
    }
    
    /// <summary>
    /// Implements IMonitoringSchedule. Its public properties are the ones shared with
    /// usp_CompletenessChecker_ListByObligation_Result, and bAdHoc gets an explicit interface
    /// member of its own.
    /// </summary>
    public class usp_MonitoringSchedule_List_Result : IMonitoringSchedule
    {
        public int lMonitoringScheduleID { get; set; }
        public string sName { get; set; }
        public string sComment { get; set; }
        public Nullable<System.DateTime> dtStart { get; set; }
        public Nullable<int> lFrequency { get; set; }
        public Nullable<double> dCustomFrequency { get; set; }
        public Nullable<int> lCustomFrequencyUnit { get; set; }
        public Nullable<double> dSampleDelay { get; set; }
        public Nullable<int> lSampleDelayUnits { get; set; }
        public Nullable<double> dAnalysisDelay { get; set; }
        public Nullable<int> lAnalysisDelayUnits { get; set; }
        public Nullable<System.DateTime> dtLastVisit { get; set; }
        public Nullable<bool> bSampleReference { get; set; }
        public Nullable<bool> bSendReminder { get; set; }
        public Nullable<double> dReminderDelay { get; set; }
        public Nullable<int> lReminderDelayUnits { get; set; }
        public Nullable<bool> bSendStatusReport { get; set; }
        public Nullable<double> dStatusReportDelay { get; set; }
        public Nullable<int> lStatusReportDelayUnits { get; set; }
        public Nullable<bool> bDeleted { get; set; }
        public Nullable<bool> bSendMissingResults { get; set; }
        public Nullable<bool> bSendMissingSamples { get; set; }
        public Nullable<bool> bInactive { get; set; }
        public Nullable<bool> bNextVisitManual { get; set; }
        public Nullable<System.DateTime> dtNextVisit { get; set; }
        public Nullable<double> dPercentageToComplete { get; set; }
        public string sProjectNumber { get; set; }
        public Nullable<bool> bFastTrack { get; set; }
        public string sSampleMatrix { get; set; }
        public Nullable<bool> bHazardous { get; set; }
        /// <summary>
        /// The public bAdHoc stays nullable for direct readers; the explicit member below serves
        /// code that sees the object only through IMonitoringSchedule.
        /// </summary>
        public Nullable<bool> bAdHoc { get; set; }
        public Nullable<bool> bManageSuites { get; set; }
        public Nullable<bool> bManualVariables { get; set; }
        public Nullable<int> lAutomaticSampleRefs { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public Nullable<bool> bManageTestCosts { get; set; }

        /// <summary>
        /// The interface member is a plain bool, so GetValueOrDefault maps null to false. Traced:
        /// bAdHoc null gives false, bAdHoc true gives true, bAdHoc false gives false. Through the
        /// interface, absent and false cannot be told apart.
        /// </summary>
        bool IMonitoringSchedule.bAdHoc => this.bAdHoc.GetValueOrDefault();
    }
    
    /// <summary>
    /// Close to usp_CheckName_Variable_Result, but carries lAliasID, a nullable int, in place of
    /// the bAlias flag, so a linked ID is returned rather than a yes or no.
    /// </summary>
    public class usp_Resolve_Variable_Result
    {
        public int lVariableID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public bool bDeleted { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<int> lAliasID { get; set; }
    }
    
    public class usp_SamplePoint_ListDeleted_Result
    {
        public string sKey { get; set; }
        public string Name { get; set; }
        public System.DateTime Date_Deleted { get; set; }
    }
    
    /// <summary>
    /// dtChanged is non-nullable while lSampleTypeSpecialRuleID and lSamplePointID are nullable, so
    /// a sample type row needs a change time but may have no rule or sample point.
    /// </summary>
    public class usp_SampleType_List_Result
    {
        public int lSampleTypeID { get; set; }
        public string sSampleType { get; set; }
        public string sDescription { get; set; }
        public string sReportName { get; set; }
        public System.DateTime dtChanged { get; set; }
        public Nullable<int> lSampleTypeSpecialRuleID { get; set; }
        public Nullable<int> lSamplePointID { get; set; }
    }
    
    /// <summary>
    /// Both flags are nullable, so each has three states: true, false and absent; GetValueOrDefault
    /// would fold absent into false.
    /// </summary>
    public class usp_Selection_GetSingleItems_Result
    {
        public Nullable<bool> bSingleSource { get; set; }
        public Nullable<bool> bSingleSite { get; set; }
    }
    
    public class usp_SiteGroup_ListDeleted_Result
    {
        public string sKey { get; set; }
        public string Name { get; set; }
        public System.DateTime Date_Deleted { get; set; }
    }
    
    /// <summary>
    /// Same shape as usp_SiteGroup_ListSites_Result, an ID and a site string, kept as a separate
    /// type.
    /// </summary>
    public class usp_SiteGroup_ListSitesUnselected_Result
    {
        public int lSiteID { get; set; }
        public string sSite { get; set; }
    }
    
    public class usp_SiteGroup_ListSites_Result
    {
        public int lSiteID { get; set; }
        public string sSite { get; set; }
    }
    
    /// <summary>
    /// Every property of this list row is repeated in usp_SiteGroup_Load_Result, which adds
    /// sUpdateUser and lContactID.
    /// </summary>
    public class usp_SiteGroup_List_Result
    {
        public int lSiteGroupID { get; set; }
        public string sSiteGroup { get; set; }
        public System.DateTime dtUpdate { get; set; }
        public int lUpdateUserID { get; set; }
        public bool bDeleted { get; set; }
        public Nullable<byte> lStatusID { get; set; }
    }
    
    /// <summary>
    /// Load row: the list fields plus the updating user's name and an optional lContactID.
    /// </summary>
    public class usp_SiteGroup_Load_Result
    {
        public int lSiteGroupID { get; set; }
        public string sSiteGroup { get; set; }
        public System.DateTime dtUpdate { get; set; }
        public int lUpdateUserID { get; set; }
        public bool bDeleted { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public string sUpdateUser { get; set; }
        public Nullable<int> lContactID { get; set; }
    }
    
    /// <summary>
    /// Date_Deleted is nullable here, so a deleted site row may come back without a date.
    /// </summary>
    public class usp_Site_ListDeleted_Result
    {
        public string sKey { get; set; }
        public string Name { get; set; }
        public Nullable<System.DateTime> Date_Deleted { get; set; }
    }
    
    /// <summary>
    /// usp_SourceGroup_Load_Result repeats all of these properties and adds sUpdateUser.
    /// </summary>
    public class usp_SourceGroup_List_Result
    {
        public int lGroupID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public int lUpdateUserID { get; set; }
        public System.DateTime dtUpdate { get; set; }
        public string sComment { get; set; }
        public bool bDeleted { get; set; }
        public Nullable<byte> lStatusID { get; set; }
    }
    
    public class usp_SourceGroup_Load_Result
    {
        public int lGroupID { get; set; }
        public string sLongName { get; set; }
        public string sShortName { get; set; }
        public int lUpdateUserID { get; set; }
        public System.DateTime dtUpdate { get; set; }
        public string sComment { get; set; }
        public bool bDeleted { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public string sUpdateUser { get; set; }
    }
    
    public class usp_Source_ListDeleted_Result
    {
        public string sKey { get; set; }
        public string Name { get; set; }
        public Nullable<System.DateTime> Date_Deleted { get; set; }
    }
    
    /// <summary>
    /// dtUpdate is nullable here, unlike the source group rows, where it is required.
    /// </summary>
    public class usp_Source_ListSelected_Result
    {
        public int lSourceID { get; set; }
        public string sName { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public string sComment { get; set; }
    }
    
    public class usp_Suite_ListDeleted_Result
    {
        public string sKey { get; set; }
        public string Name { get; set; }
        public Nullable<System.DateTime> Date_Deleted { get; set; }
    }
    
    /// <summary>
    /// Every value-type property is nullable, so any column of a pending check row may be empty;
    /// test each before arithmetic, for example before comparing against dUpperLimit or
    /// dLowerLimit.
    /// </summary>
    public class usp_ThresholdBreach_CheckPendingData_Result
    {
        public Nullable<int> lCheckedDataID { get; set; }
        public Nullable<int> lComparedDataID { get; set; }
        public Nullable<int> lThresholdInstanceID { get; set; }
        public Nullable<double> dUpperLimit { get; set; }
        public Nullable<double> dLowerLimit { get; set; }
        public Nullable<int> lThresholdRuleID { get; set; }
        public Nullable<bool> bExceedance { get; set; }
        public Nullable<bool> bTooComplicated { get; set; }
        public string sRuleName { get; set; }
        public string sAction { get; set; }
        public Nullable<int> lThresholdLevelTypeID { get; set; }
        public Nullable<int> lDecimalPlaces { get; set; }
        public Nullable<int> lImportance { get; set; }
    }
    
    public class usp_ThresholdRule_ListSourceUnselected_Result
    {
        public int lSourceID { get; set; }
        public string sName { get; set; }
    }
    
    public class usp_Threshold_ListSourceGroupUnselected_Result
    {
        public int lSourceGroupID { get; set; }
        public string sLongName { get; set; }
    }
    
    /// <summary>
    /// lThresholdID is nullable while lSourceGroupID is not, so a source group row can come back
    /// without a threshold; the unselected list has no threshold field at all.
    /// </summary>
    public class usp_Threshold_ListSourceGroup_Result
    {
        public int lSourceGroupID { get; set; }
        public Nullable<int> lThresholdID { get; set; }
        public string sLongName { get; set; }
    }
    
    /// <summary>
    /// Selected and unselected source rows share one shape, sName then lSourceID, as two separate
    /// types.
    /// </summary>
    public class usp_Threshold_ListSourcesSelected_Result
    {
        public string sName { get; set; }
        public int lSourceID { get; set; }
    }
    
    public class usp_Threshold_ListSourcesUnselected_Result
    {
        public string sName { get; set; }
        public int lSourceID { get; set; }
    }
    
    public class usp_Variable_ListDeleted_Result
    {
        public string sKey { get; set; }
        public string Name { get; set; }
        public Nullable<System.DateTime> Date_Deleted { get; set; }
    }
    
    /// <summary>
    /// dtCheckout is required while dtCheckin is nullable, so a checkout row may lack a check-in
    /// time but never a checkout time; bCancelled is a plain bool.
    /// </summary>
    public class usp_VisitRecord_AddCheckout_Result
    {
        public int lVisitRecordCheckOutID { get; set; }
        public int lVisitRecordID { get; set; }
        public int lUserID { get; set; }
        public System.DateTime dtCheckout { get; set; }
        public Nullable<System.DateTime> dtCheckin { get; set; }
        public bool bCancelled { get; set; }
        public string sComment { get; set; }
        public string sDevice { get; set; }
    }
    
    public class usp_VisitRecord_ListSource_Result
    {
        public int lVisitRecordID { get; set; }
        public int lSourceID { get; set; }
        public string sName { get; set; }
    }
    
    /// <summary>
    /// The level limits are strings, not doubles, so any numeric comparison needs parsing first.
    /// Row is a nullable long, the same type as Row in the summary class below.
    /// </summary>
    public class usp_VisitRecord_ListThresholds_Result
    {
        public Nullable<int> lSamplePointID { get; set; }
        public Nullable<int> lVariableID { get; set; }
        public Nullable<int> lSourceID { get; set; }
        public string Level_Lower_Limit { get; set; }
        public string Level_Upper_Limit { get; set; }
        public Nullable<long> Row { get; set; }
    }
    
    /// <summary>
    /// Level_Importance is a plain int, so every summary row must carry an importance, while all
    /// the text fields may be null.
    /// </summary>
    public class usp_VisitRecord_ListThresholds_Summary_Result
    {
        public Nullable<long> Row { get; set; }
        public string Threshold_Name { get; set; }
        public string Level_Name { get; set; }
        public string Level_Action { get; set; }
        public string Level_Comment { get; set; }
        public string Level_Type { get; set; }
        public int Level_Importance { get; set; }
    }
    #endregion

    #region ModelPopulationView

    

    // Not recognised, 
    // So, needed to create Populate by hand
    public class mpvw_ContactGroup_ContactSummary
    {
        /// <summary>
        /// lContactID, bDeleted, IsPrimaryContact and lContactGroupID, ordered 0 to 3 by
        /// Column(Order), form one composite key. Entity Framework needs the Order values to know
        /// the key's sequence, and treats rows equal in all four as the same entity.
        /// DatabaseGenerated(None) tells it the values are supplied, not produced by the database.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order = 0)]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None)]
        public int lContactID { get; set; }

        /// <summary>
        /// StringLength sets the declared maximum length and adds a validation rule, so a longer
        /// sContact fails validation if saved; 250 matches PrimaryContact in
        /// mpvw_ContactGroup_Summary.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(250)]
        public string sContact { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string sAddress { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string sTown { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string sCounty { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string sCountry { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(20)]
        public string sPostCode { get; set; }

        /// <summary>
        /// sEmail allows up to 500 characters, far more than the other contact fields.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(500)]
        public string sEmail { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string sPhone { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string sMobile { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(1000)]
        public string sComment { get; set; }

        /// <summary>
        /// bDeleted is an int and the second key part, so its value changes the row's identity;
        /// changing its type would change the key's type too.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]//Added manually to avoid no keys error
        [System.ComponentModel.DataAnnotations.Schema.Column(Order = 1)]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None)]
        public int bDeleted { get; set; }
        /// <summary>
        /// dtUpdate, lUpdateUserID and lStatusID are nullable and outside the key, so differing
        /// values here do not make two rows distinct entities.
        /// </summary>
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public Nullable<byte> lStatusID { get; set; }

        /// <summary>
        /// IsPrimaryContact is the third key part, so one contact can appear in the same group both
        /// as primary and as not primary, as two entities.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order = 2)]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None)]
        public int IsPrimaryContact { get; set; }

        /// <summary>
        /// lContactGroupID is the last key part, so the same contact listed in two groups yields
        /// two distinct entities instead of one.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order = 3)]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None)]
        public int lContactGroupID { get; set; }
    }

    /// <summary>
    /// Six key properties, ordered 0 to 5, identify a row: lContactGroupID, sName, bDatabaseRole,
    /// bDeleted, SelectionCount and UserCount; all six must match for two rows to be treated as one
    /// entity.
    /// </summary>
    public class mpvw_ContactGroup_Summary
    {
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order = 0)]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None)]
        public int lContactGroupID { get; set; }

        /// <summary>
        /// A string key part limited to 500 characters; it carries no DatabaseGenerated attribute,
        /// unlike the int key parts.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order = 1)]
        [System.ComponentModel.DataAnnotations.StringLength(500)]
        public string sName { get; set; }

        /// <summary>
        /// bDatabaseRole is a bool key part with Order 2, so a group with the same ID but a
        /// different role value is a different entity.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order = 2)]
        public bool bDatabaseRole { get; set; }

        /// <summary>
        /// bDeleted is an int, not a bool, and sits fourth in the key, so a deleted and an
        /// undeleted row for the same group are distinct entities.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key] //added manually
        [System.ComponentModel.DataAnnotations.Schema.Column(Order = 3)]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None)]
        public int bDeleted { get; set; }

        /// <summary>
        /// The three nullable IDs lie outside the key, so they can be null without affecting
        /// identity.
        /// </summary>
        public Nullable<int> lUpdateUserID { get; set; }
        public Nullable<int> lPrimaryContactID { get; set; }
        public Nullable<int> lSourceID { get; set; }

        /// <summary>
        /// SelectionCount and UserCount are key parts, so a change in either count gives the row a
        /// different identity; with tracking on, a reloaded row with new counts is not matched to
        /// the earlier instance.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order = 4)]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None)]
        public int SelectionCount { get; set; }

        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column(Order = 5)]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None)]
        public int UserCount { get; set; }

        /// <summary>
        /// PrimaryContact is capped at 250 characters, the same limit as sContact in
        /// mpvw_ContactGroup_ContactSummary, and is not part of the key.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(250)]
        public string PrimaryContact { get; set; }
    }
    #endregion

}
