/*
 * Declares plain data-holder classes, each made only of public read-write auto-properties, with no
 * constructors, methods, validation or logic. No class refers to another and none share state, so
 * each can be filled and read on its own, in any order. An instance holds exactly what its creator
 * assigns. Nullable<T> properties start as null, non-nullable int, long and DateTime properties
 * start as zero or DateTime.MinValue, and string and byte[] properties start as null.
 */
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System;

#pragma warning disable 1591

namespace RENBEBEX.DAL
{
  /// <summary>
  /// The six classes from here through usp_Batch_DataTable_Issue_UpdateDateTimeValue_Result have
  /// the same two properties but are distinct types with no conversion between them, so a change to
  /// one does not carry over to the others.
  /// </summary>
  public class usp_Batch_DataTable_Cells_UpdateTextValue_Result
  {
    /// <summary>
    /// Being Nullable&lt;int&gt;, a null here means no value was assigned and is distinct from a
    /// real count of 0.
    /// </summary>
    public Nullable<int> ColumnCount { get; set; }
    public Nullable<int> NumberofRows { get; set; }
  }
  public class usp_Batch_DataTable_ChangeColumnType_Result
  {
    public Nullable<int> ColumnCount { get; set; }
    public Nullable<int> NumberofRows { get; set; }
  }
  public class usp_Batch_DataTable_Issue_ChangeColumnType_Result
  {
    public Nullable<int> ColumnCount { get; set; }
    public Nullable<int> NumberofRows { get; set; }
  }
  public class usp_Batch_DataTable_Issue_IgnoreValue_Result
  {
    public Nullable<int> ColumnCount { get; set; }
    public Nullable<int> NumberofRows { get; set; }
  }
  public class usp_Batch_DataTable_Issue_SetColumn_Result
  {
    public Nullable<int> ColumnCount { get; set; }
    public Nullable<int> NumberofRows { get; set; }
  }
  public class usp_Batch_DataTable_Issue_UpdateDateTimeValue_Result
  {
    public Nullable<int> ColumnCount { get; set; }
    public Nullable<int> NumberofRows { get; set; }
  }
  public class usp_Data_ListBreaches_Result
  {
    /// <summary>
    /// Non-nullable long, so an unassigned instance reads 0 here, and 0 cannot be told apart from a
    /// value that was never set.
    /// </summary>
    public long lDataID { get; set; }
    public string sThresholdLevelName { get; set; }
    public string sText { get; set; }
    /// <summary>
    /// Non-nullable DateTime defaults to DateTime.MinValue when never assigned, unlike the nullable
    /// dates elsewhere in this file, which default to null.
    /// </summary>
    public System.DateTime dtDate { get; set; }
    public Nullable<int> lImportance { get; set; }
    public string sSite { get; set; }
    public string sSamplePoint { get; set; }
    public string Threshold_Name { get; set; }
    public string Level_Type { get; set; }
    public string sVarible { get; set; }
  }
  /// <summary>
  /// Has the same property names and types as usp_Data_ListBreaches_Result in a different order,
  /// yet it is a separate type, so an instance of one cannot be passed where the other is expected
  /// without copying each property.
  /// </summary>
  public class usp_Data_ListSelectedBreaches_Result
  {
    public long lDataID { get; set; }
    public string sText { get; set; }
    public System.DateTime dtDate { get; set; }
    public string sThresholdLevelName { get; set; }
    public Nullable<int> lImportance { get; set; }
    public string sSite { get; set; }
    public string sSamplePoint { get; set; }
    public string Threshold_Name { get; set; }
    public string Level_Type { get; set; }
    public string sVarible { get; set; }
  }
  public class usp_Links_GetLinksForObjectExtended_Result
  {
    /// <summary>
    /// lPictureID is a non-nullable int that defaults to 0, while lEmbeddedFileID beside it is
    /// nullable and defaults to null.
    /// </summary>
    public int lPictureID { get; set; }
    public string sDescription { get; set; }
    public Nullable<int> lEmbeddedFileID { get; set; }
  }
  public class usp_ScheduledTask_ListBySelection_Result
  {
    public int lScheduledTaskID { get; set; }
    public Nullable<int> lUpdateUserID { get; set; }
    public Nullable<System.DateTime> dtUpdate { get; set; }
    public string sComment { get; set; }
    public Nullable<bool> bDeleted { get; set; }
    public Nullable<int> lStart { get; set; }
    public Nullable<int> lStop { get; set; }
    public Nullable<System.DateTime> dtStart { get; set; }
    public Nullable<System.DateTime> dtStop { get; set; }
    public Nullable<int> lFrequency { get; set; }
    public Nullable<int> lFrequencyUnit { get; set; }
    public Nullable<int> lDestinationType { get; set; }
    public string sBaseFileLocation { get; set; }
    public Nullable<int> lOverwriteMode { get; set; }
    public Nullable<int> lContentType { get; set; }
    public Nullable<int> lReportFormat { get; set; }
    public string sReport { get; set; }
    public string sContentKey { get; set; }
    public Nullable<int> lSelectionID { get; set; }
    public string sEmailSubject { get; set; }
    public string sEmailBody { get; set; }
    public string sTaskName { get; set; }
    public Nullable<System.DateTime> dtLastRun { get; set; }
    public Nullable<bool> bSkipIfNoData { get; set; }
    public Nullable<bool> bSkipIfNoThresholds { get; set; }
    public Nullable<System.DateTime> dtLatestData { get; set; }
    public Nullable<bool> bSkipIfNoNewData { get; set; }
    /// <summary>
    /// The class keeps no link between dLabExportRange and lLabExportRangeUnit, so setting one
    /// leaves the other unchanged and either can be null alone.
    /// </summary>
    public Nullable<double> dLabExportRange { get; set; }
    public Nullable<int> lLabExportRangeUnit { get; set; }
    public Nullable<int> lMonitoringScheduleID { get; set; }
    /// <summary>
    /// Nullable&lt;byte&gt; accepts only 0 to 255. Assigning an int needs an explicit cast, and in
    /// an unchecked context 256 cast to byte becomes 0.
    /// </summary>
    public Nullable<byte> lStatusID { get; set; }
    public Nullable<bool> bTaskTracking { get; set; }
    public Nullable<int> lAssignedUserID { get; set; }
    public Nullable<double> dTaskDelay { get; set; }
    public Nullable<int> lTaskDelayUnits { get; set; }
  }
  public class usp_SelectionFolders_ListForUser_Result
  {
    public int lSelectionFolderID { get; set; }
    public string sFolder { get; set; }
    public Nullable<int> ReadAccess { get; set; }
    public Nullable<int> WriteAccess { get; set; }
    public Nullable<int> CanGrantOthers { get; set; }
  }
  /// <summary>
  /// Holds a single nullable int. An instance with nothing assigned reads null, not 0.
  /// </summary>
  public class usp_Selection_CountForUser_Result
  {
    public Nullable<int> SelectionCount { get; set; }
  }
  /// <summary>
  /// This class and the next two have the same shape, a nullable lSelectionId and an sName, but
  /// remain three unrelated types.
  /// </summary>
  public class usp_Selection_ListForUser_InObligation_Result
  {
    public Nullable<int> lSelectionId { get; set; }
    public string sName { get; set; }
  }
  public class usp_Selection_ListForUser_Result
  {
    public Nullable<int> lSelectionId { get; set; }
    public string sName { get; set; }
  }
  public class usp_Selection_WithId_ListForUser_Result
  {
    public Nullable<int> lSelectionId { get; set; }
    public string sName { get; set; }
  }
  public class usp_TaskRecord_ListByTask_Result
  {
    public int lTaskRecordID { get; set; }
    public Nullable<int> lScheduledTaskID { get; set; }
    public Nullable<System.DateTime> dtTaskRun { get; set; }
    public Nullable<int> lAssignedUserID { get; set; }
    public Nullable<bool> bTaskCompleted { get; set; }
    public Nullable<System.DateTime> dtDueDate { get; set; }
    public Nullable<System.DateTime> dtCompleted { get; set; }
    public string sComment { get; set; }
    public Nullable<int> lUpdateUserID { get; set; }
    public Nullable<System.DateTime> dtUpdate { get; set; }
    public string sAssignedUser { get; set; }
    public Nullable<int> lAssignedContactID { get; set; }
  }
  public class usp_VisitRecord_GiveMeLinkedObjects_Result
  {
    /// <summary>
    /// bDeleted is a non-nullable int here, whereas usp_ScheduledTask_ListBySelection_Result and
    /// usp_VisitRecord_List_Result declare bDeleted as Nullable&lt;bool&gt;, so code handling these
    /// classes together must convert between the two.
    /// </summary>
    public int bDeleted { get; set; }
    public Nullable<int> CategoryID { get; set; }
    public Nullable<System.DateTime> dtDate { get; set; }
    public Nullable<System.DateTime> dtUpdate { get; set; }
    public Nullable<double> dX_BR { get; set; }
    public Nullable<double> dX_TL { get; set; }
    public Nullable<double> dY_BR { get; set; }
    public Nullable<double> dY_TL { get; set; }
    public Nullable<double> dZ { get; set; }
    /// <summary>
    /// Nullable&lt;decimal&gt;, unlike the double and int properties around it, so arithmetic
    /// mixing it with those needs explicit casts.
    /// </summary>
    public Nullable<decimal> FileSize { get; set; }
    /// <summary>
    /// An array reference. The auto-property stores and returns that same array, so changes made
    /// through any holder of the reference are seen by every other holder.
    /// </summary>
    public byte[] iPicture { get; set; }
    public Nullable<int> lEmbeddedFileID { get; set; }
    /// <summary>
    /// lObjectID and lPictureID are the only non-nullable int properties here, and both read 0
    /// until assigned.
    /// </summary>
    public int lObjectID { get; set; }
    public int lPictureID { get; set; }
    public Nullable<byte> lStatusID { get; set; }
    public Nullable<int> lUpdateUserID { get; set; }
    public string sAuthor { get; set; }
    public string sDescription { get; set; }
    public string sFileDisplay { get; set; }
    public string sFileName { get; set; }
    public string sMD5 { get; set; }
    public string SPShortName { get; set; }
    public string sUpdateUser { get; set; }
  }
  public class usp_VisitRecord_List_Result
  {
    /// <summary>
    /// lVisitRecordID is the only non-nullable value-type property in this class, defaulting to 0.
    /// Every other property is nullable or a string.
    /// </summary>
    public int lVisitRecordID { get; set; }
    public Nullable<int> lMonitoringScheduleID { get; set; }
    public string sName { get; set; }
    public string sComment { get; set; }
    public Nullable<System.DateTime> dtPlanned { get; set; }
    public Nullable<System.DateTime> dtActual { get; set; }
    public Nullable<double> dSampleDelay { get; set; }
    public Nullable<int> lSampleDelayUnits { get; set; }
    public Nullable<double> dAnalysisDelay { get; set; }
    public Nullable<int> lAnalysisDelayUnits { get; set; }
    public Nullable<System.DateTime> dtLastVisit { get; set; }
    public Nullable<bool> bSampleReference { get; set; }
    public Nullable<int> lSendReminder { get; set; }
    public Nullable<double> dReminderDelay { get; set; }
    public Nullable<int> lReminderDelayUnits { get; set; }
    public Nullable<int> lSendStatusReport { get; set; }
    public Nullable<double> dStatusReportDelay { get; set; }
    public Nullable<int> lStatusReportDelayUnits { get; set; }
    public Nullable<bool> bDeleted { get; set; }
    public Nullable<int> lSendMissingResults { get; set; }
    public Nullable<double> dMissingResultsDelay { get; set; }
    public Nullable<int> lMissingResultsDelayUnits { get; set; }
    public Nullable<int> lSendMissingSamples { get; set; }
    public Nullable<double> dMissingSamplesDelay { get; set; }
    public Nullable<int> lMissingSamplesDelayUnits { get; set; }
    public Nullable<int> lStatus { get; set; }
    public Nullable<double> dPercentageComplete { get; set; }
    public Nullable<bool> bSamplesRecorded { get; set; }
    public Nullable<System.DateTime> dtRevisedPlannedDate { get; set; }
    public Nullable<System.DateTime> dtCheckedLast { get; set; }
    public string sProjectNumber { get; set; }
    public Nullable<bool> bFastTrack { get; set; }
    public string sSampleMatrix { get; set; }
    public Nullable<bool> bHazardous { get; set; }
    public string sGroupName { get; set; }
    public Nullable<int> lCostSourceID { get; set; }
    public Nullable<bool> bAdHoc { get; set; }
    public Nullable<bool> bManageSuites { get; set; }
    public Nullable<bool> bReported { get; set; }
    public Nullable<bool> bManualVariables { get; set; }
    /// <summary>
    /// yReminderMode and lStatusID are both Nullable&lt;byte&gt;, limited to 0 through 255 when
    /// set.
    /// </summary>
    public Nullable<byte> yReminderMode { get; set; }
    public Nullable<byte> lStatusID { get; set; }
    public Nullable<int> lUpdateUserID { get; set; }
    public Nullable<System.DateTime> dtUpdate { get; set; }
    public Nullable<bool> bManageTestCosts { get; set; }
    public Nullable<bool> bAllSampleTypes { get; set; }
    public Nullable<bool> bMicroVisit { get; set; }
    public Nullable<bool> bReplicatePercentage { get; set; }
    public string sVisitRef { get; set; }
    public Nullable<bool> bExpectAllSampleTypes { get; set; }
    public Nullable<System.DateTime> dtLabReceived { get; set; }
    public Nullable<System.DateTime> dtComplete { get; set; }
    public Nullable<int> lCellBackColor { get; set; }
    public string sStatus { get; set; }
    public Nullable<System.DateTime> dtResultsDue { get; set; }
    /// <summary>
    /// The last of the nullable DateTime properties. Like dtResultsDue above it, it reads null
    /// until assigned.
    /// </summary>
    public Nullable<System.DateTime> dtSamplesDue { get; set; }
  }
}
#pragma warning restore 1591
