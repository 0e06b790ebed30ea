/*
 * Adds write operations for monitoring schedules, their folders and visit records to the EF Core
 * context. Each method hands its arguments to a single SQL Server stored procedure through
 * Database.ExecuteSqlRaw. The remove, delete and restore methods pass plain values, which EF Core
 * binds as positional parameters @p0, @p1 and so on, and they return nothing. The two save methods
 * instead build named, explicitly typed parameters, mark the key parameter InputOutput and return
 * the key the procedure leaves in it. The methods share no state beyond the context's connection.
 * Each statement runs at once rather than waiting for SaveChanges, so entities already tracked by
 * the context are not refreshed by these calls.
 */
using RENBEBEX.DAL.Enums;
using Microsoft.EntityFrameworkCore;
using Microsoft.Data.SqlClient;
using System.Data;

namespace RENBEBEX.DAL;

public partial class DataDBContext : DbContext
{
    public void RemoveMonitoringScheduleSite(int monitoringScheduleId, int siteId, UpdateUserId updateUserId)
    {
        // The enum is cast so that a plain integer, not an enum value, is bound as @p2.
        Database.ExecuteSqlRaw("dbo.usp_MonitoringSchedule_RemoveSite @p0, @p1, @p2", monitoringScheduleId, siteId, (int)updateUserId);
    }

    public void RemoveMonitoringScheduleVariable(int monitoringScheduleId, int variableId, UpdateUserId updateUserId)
    {
        Database.ExecuteSqlRaw("dbo.usp_MonitoringSchedule_RemoveVariable @p0, @p1, @p2", monitoringScheduleId, variableId, (int)updateUserId);
    }

    /// <summary>
    /// No variable key is passed, only the schedule and the user, so the procedure decides from the
    /// schedule key alone which exclusion rows go.
    /// </summary>
    public void RemoveMonitoringScheduleVariableExclusions(int monitoringScheduleId, UpdateUserId updateUserId)
    {
        Database.ExecuteSqlRaw("dbo.usp_MonitoringSchedule_RemoveAllVariableExclusions @p0, @p1", monitoringScheduleId, (int)updateUserId);
    }

    public void RemoveMonitoringScheduleVariableInclusions(int monitoringScheduleId, UpdateUserId updateUserId)
    {
        Database.ExecuteSqlRaw("dbo.usp_MonitoringSchedule_RemoveAllVariableInclusions @p0, @p1", monitoringScheduleId, (int)updateUserId);
    }

    public void RemoveMonitoringScheduleVariableSuite(int monitoringScheduleId, int variableSuiteId, UpdateUserId updateUserId)
    {
        Database.ExecuteSqlRaw("dbo.usp_MonitoringSchedule_RemoveVariableSuite @p0, @p1, @p2", monitoringScheduleId, variableSuiteId, (int)updateUserId);
    }

    /// <summary>
    /// Schedule-wide removal of suite exclusions; the procedure receives only the schedule and the
    /// acting user.
    /// </summary>
    public void RemoveMonitoringScheduleVariableSuiteExclusions(int monitoringScheduleId, UpdateUserId updateUserId)
    {
        Database.ExecuteSqlRaw("dbo.usp_MonitoringSchedule_RemoveAllVariableSuiteExclusions @p0, @p1", monitoringScheduleId, (int)updateUserId);
    }

    /// <summary>
    /// Schedule-wide removal of suite inclusions, with the same two positional values as the
    /// exclusion variant above.
    /// </summary>
    public void RemoveMonitoringScheduleVariableSuiteInclusions(int monitoringScheduleId, UpdateUserId updateUserId)
    {
        Database.ExecuteSqlRaw("dbo.usp_MonitoringSchedule_RemoveAllVariableSuiteInclusions @p0, @p1", monitoringScheduleId, (int)updateUserId);
    }

    public void RemoveFromMonitoringScheduleFolder(int folderId, int monitoringScheduleId)
    {
        Database.ExecuteSqlRaw("dbo.usp_MonitoringScheduleFolder_RemoveMonitoringSchedule @p0, @p1", folderId, monitoringScheduleId);
    }

    public void RemoveVisitRecordQAQC(int visitRecordId, int sampleTypeId)
    {
        Database.ExecuteSqlRaw("dbo.usp_VisitRecord_RemoveQAQC @p0, @p1", visitRecordId, sampleTypeId);
    }

    public void RemoveVisitRecordSamplePointGroup(int visitRecordId, int samplePointGroupId)
    {
        Database.ExecuteSqlRaw("dbo.usp_VisitRecord_RemoveGroup @p0, @p1", visitRecordId, samplePointGroupId);
    }

    public void RemoveAllVisitRecordSamplePoint(int visitRecordId)
    {
        Database.ExecuteSqlRaw("dbo.usp_VisitRecord_RemoveAllSamplePoints @p0", visitRecordId);
    }

    /// <summary>
    /// Sends every schedule setting to usp_MonitoringSchedule_Save as named, typed parameters and
    /// returns the schedule key the procedure leaves in its first parameter. The placeholders in
    /// the EXEC text list the parameters in the same order they are created below. That order must
    /// also be the order the procedure declares its parameters, because EXEC binds by position even
    /// when the values come from named variables.
    /// </summary>
    public int SaveMonitoringSchedule(int id, string name, string comment, DateTime? start, int? frequency, double? customFrequency, int? customFrequencyUnit, double? sampleDelay, int? sampleDelayUnit, double? analysisDelay, int? analysisDelayUnit, DateTime? lastVisit, DateTime? nextVisit, bool? sampleReference, bool? sendReminder, double? reminderDelay, int? reminderDelayUnit, bool? sendStatusReport, double? statusReportDelay, int? statusReportDelayUnit, bool? sendMissingSamples, bool? sendMissingResults, bool inactive, bool? nextVisitManual, double? percentageToComplete, string projectNumber, bool fastTrack, string sampleMatrix, bool hazardous, bool isAdHoc, bool manageSuites, bool manualVariables, bool automaticSampleRefs, UpdateUserId updateUserId, DateTime? update, bool manageBySampleTemplates, bool allSampleTypes, bool microVisit, bool replicatePercentage, bool expectAllSampleTypes, string? reminderMessage, string? reminderSubject, string? missingSampleMessage, string? missingSampleSubject, string? missingResultsMessage, string? missingResultsSubject, string? statusReportMessage, string? statusReportSubject, bool assignedDateFromPreviousVisit, bool completenessChecker, double dataFrequency, byte dataFrequencyUnit, double importDelay, byte importDelayUnit, int? parentId, DateTime? autoReactivation, int? autoReactivationContactId, byte initialDateOffSet, byte offsetDayOfMonth, byte offsetDayOfWeek, byte offsetWeek, bool sendSamplingComplete, string? samplingCompleteMessage, string? samplingCompleteSubject, bool autoComplete, string? fieldReportSubject, string? fieldReportBody) 
    { 
        // The key parameter is InputOutput so that the incoming id reaches the procedure and
        // whatever the procedure assigns to it comes back. The OUT marker in the EXEC text is also
        // required: without it, SQL Server would not copy the procedure's value back into this
        // parameter even with this direction set.
        var param = CreateSqlParameter("plMonitoringScheduleID"                 , id,                           System.Data.SqlDbType.Int);         param.Direction = ParameterDirection.InputOutput;
        // Parameter names follow the SqlDbType they are given: pl with Int, ps with NVarChar, pd
        // with Float, pdt with DateTime and py with TinyInt. This helps when matching a new
        // argument against the procedure's signature.
        var param1 = CreateSqlParameter("psName"                                , name,                         System.Data.SqlDbType.NVarChar);                                                 
        var param2 = CreateSqlParameter("psComment"                             , comment,                      System.Data.SqlDbType.NVarChar);                                                 
        var param3 = CreateSqlParameter("pdtStart"                              , start,                        System.Data.SqlDbType.DateTime);                                                 
        var param4 = CreateSqlParameter("plFrequency"                           , frequency,                    System.Data.SqlDbType.Int);                                                      
        var param5 = CreateSqlParameter("pdCustomFrequency"                     , customFrequency,              System.Data.SqlDbType.Float);                                                    
        var param6 = CreateSqlParameter("plCustomFrequencyUnit"                 , customFrequencyUnit,          System.Data.SqlDbType.Int);                                                      
        var param7 = CreateSqlParameter("pdSampleDelay"                         , sampleDelay,                  System.Data.SqlDbType.Float);                                                    
        var param8 = CreateSqlParameter("plSampleDelayUnits"                    , sampleDelayUnit,              System.Data.SqlDbType.Int);                                                      
        var param9 = CreateSqlParameter("pdAnalysisDelay"                       , analysisDelay,                System.Data.SqlDbType.Float);                                                    
        var param10 = CreateSqlParameter("plAnalysisDelayUnits"                 , analysisDelayUnit,            System.Data.SqlDbType.Int);                                                      
        var param11 = CreateSqlParameter("pdtLastVisit"                         , lastVisit,                    System.Data.SqlDbType.DateTime);                                                 
        var param12 = CreateSqlParameter("pdtNextVisit"                         , nextVisit,                    System.Data.SqlDbType.DateTime);                                                 
        var param13 = CreateSqlParameter("pbSampleReference"                    , sampleReference,              System.Data.SqlDbType.Bit);                                                      
        var param14 = CreateSqlParameter("pbSendReminder"                       , sendReminder,                 System.Data.SqlDbType.Bit);                                                      
        var param15 = CreateSqlParameter("pdReminderDelay"                      , reminderDelay,                System.Data.SqlDbType.Float);                                                    
        var param16 = CreateSqlParameter("plReminderDelayUnits"                 , reminderDelayUnit,            System.Data.SqlDbType.Int);                                                      
        var param17 = CreateSqlParameter("pbSendStatusReport"                   , sendStatusReport,             System.Data.SqlDbType.Bit);                                                      
        var param18 = CreateSqlParameter("pdStatusReportDelay"                  , statusReportDelay,            System.Data.SqlDbType.Float);                                                    
        var param19 = CreateSqlParameter("plStatusReportDelayUnits"             , statusReportDelayUnit,        System.Data.SqlDbType.Int);                                                      
        var param20 = CreateSqlParameter("pbSendMissingSamples"                 , sendMissingSamples,           System.Data.SqlDbType.Bit);                                                      
        var param21 = CreateSqlParameter("pbSendMissingResults"                 , sendMissingResults,           System.Data.SqlDbType.Bit);                                                      
        var param22 = CreateSqlParameter("pbInactive"                           , inactive,                     System.Data.SqlDbType.Bit);                                                      
        var param23 = CreateSqlParameter("pbNextVisitManual"                    , nextVisitManual,              System.Data.SqlDbType.Bit);                                                      
        var param24 = CreateSqlParameter("pdPercentageToComplete"               , percentageToComplete,         System.Data.SqlDbType.Float);                                                    
        var param25 = CreateSqlParameter("psProjectNumber"                      , projectNumber,                System.Data.SqlDbType.NVarChar);                                                 
        var param26 = CreateSqlParameter("pbFastTrack"                          , fastTrack,                    System.Data.SqlDbType.Bit);                                                      
        var param27 = CreateSqlParameter("psSampleMatrix"                       , sampleMatrix,                 System.Data.SqlDbType.NVarChar);                                                 
        var param28 = CreateSqlParameter("pbHazardous"                          , hazardous,                    System.Data.SqlDbType.Bit);                                                      
        var param29 = CreateSqlParameter("pbAdHoc"                              , isAdHoc,                      System.Data.SqlDbType.Bit);                                                      
        var param30 = CreateSqlParameter("pbManageSuites"                       , manageSuites,                 System.Data.SqlDbType.Bit);                                                      
        var param31 = CreateSqlParameter("pbManualVariables"                    , manualVariables,              System.Data.SqlDbType.Bit);                                                      
        var param32 = CreateSqlParameter("pbAutoCreateSampleRefs"               , automaticSampleRefs,          System.Data.SqlDbType.Int);                                                      
        // The acting user is sent as its integer enum value, as in the remove methods.
        var param33 = CreateSqlParameter("plUpdateUserID"                       , (int)updateUserId,            System.Data.SqlDbType.Int);                                                      
        var param34 = CreateSqlParameter("pdtUpdate"                            , null,                         System.Data.SqlDbType.DateTime);                                                 
        var param35 = CreateSqlParameter("pbManageTestCosts"                    , manageBySampleTemplates,      System.Data.SqlDbType.Bit);                                                      
        var param36 = CreateSqlParameter("pbAllSampleTypes"                     , allSampleTypes,               System.Data.SqlDbType.Bit);                                                      
        var param37 = CreateSqlParameter("pbMicroVisit"                         , microVisit,                   System.Data.SqlDbType.Bit);                                                      
        var param38 = CreateSqlParameter("pbReplicatePercentage"                , replicatePercentage,          System.Data.SqlDbType.Bit);                                                      
        var param39 = CreateSqlParameter("pbExpectAllSampleTypes"               , expectAllSampleTypes,         System.Data.SqlDbType.Bit);                                                      
        var param40 = CreateSqlParameter("psReminderMessage"                    , reminderMessage,              System.Data.SqlDbType.NVarChar);                                                 
        var param41 = CreateSqlParameter("psReminderSubject"                    , reminderSubject,              System.Data.SqlDbType.NVarChar);                                                 
        var param42 = CreateSqlParameter("psMissingSampleMessage"               , missingSampleMessage,         System.Data.SqlDbType.NVarChar);                                                 
        var param43 = CreateSqlParameter("psMissingSampleSubject"               , missingSampleSubject,         System.Data.SqlDbType.NVarChar);                                                 
        var param44 = CreateSqlParameter("psMissingResultsMessage"              , missingResultsMessage,        System.Data.SqlDbType.NVarChar);                                                 
        var param45 = CreateSqlParameter("psMissingResultsSubject"              , missingResultsSubject,        System.Data.SqlDbType.NVarChar);                                                 
        var param46 = CreateSqlParameter("psStatusReportMessage"                , statusReportMessage,          System.Data.SqlDbType.NVarChar);                                                 
        var param47 = CreateSqlParameter("psStatusReportSubject"                , statusReportSubject,          System.Data.SqlDbType.NVarChar);                                                 
        var param48 = CreateSqlParameter("pbAssignedDateFromPreviousVisit"      , assignedDateFromPreviousVisit,System.Data.SqlDbType.Bit);                                                      
        var param49 = CreateSqlParameter("pbCompletenessChecker"                , completenessChecker,          System.Data.SqlDbType.Bit);                                                      
        var param50 = CreateSqlParameter("pdDataFrequency"                      , dataFrequency,                System.Data.SqlDbType.Float);                                                    
        // The unit and offset arguments are typed byte, which covers exactly TinyInt's 0 to 255
        // range, so no value a caller can pass falls outside what these parameters hold.
        var param51 = CreateSqlParameter("pyDataFrequencyUnit"                  , dataFrequencyUnit,            System.Data.SqlDbType.TinyInt);                                                  
        var param52 = CreateSqlParameter("pdImportDelay"                        , importDelay,                  System.Data.SqlDbType.Float);                                                    
        var param53 = CreateSqlParameter("pyImportDelayUnit"                    , importDelayUnit,              System.Data.SqlDbType.TinyInt);                                                  
        // The parent schedule key is a nullable int, so a schedule can be saved with or without a
        // parent.
        var param54 = CreateSqlParameter("plParentMonitoringScheduleID"         , parentId,                     System.Data.SqlDbType.Int);
        var param55 = CreateSqlParameter("pdtAutoReactivation"                  , autoReactivation,             System.Data.SqlDbType.DateTime);
        var param56 = CreateSqlParameter("plAutoReactivationContactID"          , autoReactivationContactId,    System.Data.SqlDbType.Int);
        var param57 = CreateSqlParameter("pyInitialDateOffsetOption"            , initialDateOffSet,            System.Data.SqlDbType.TinyInt);
        var param58 = CreateSqlParameter("pyOffsetDayOfMonth"                   , offsetDayOfMonth,             System.Data.SqlDbType.TinyInt);
        var param59 = CreateSqlParameter("pyOffsetDayOfWeekID"                  , offsetDayOfWeek,              System.Data.SqlDbType.TinyInt);
        var param60 = CreateSqlParameter("pyOffsetWeek"                         , offsetWeek,                   System.Data.SqlDbType.TinyInt);
        var param61 = CreateSqlParameter("pbSendSamplingComplete"               , sendSamplingComplete,         System.Data.SqlDbType.Bit);
        var param62 = CreateSqlParameter("psSamplingCompleteMessage"            , samplingCompleteMessage,      System.Data.SqlDbType.NVarChar);
        var param63 = CreateSqlParameter("psSamplingCompleteSubject"            , samplingCompleteSubject,      System.Data.SqlDbType.NVarChar);
        var param64 = CreateSqlParameter("pbAutoComplete"                       , autoComplete,                 System.Data.SqlDbType.Bit);
        // The field report subject and body go out as psFieldSubject and psFieldBody. The
        // placeholders in the EXEC text must spell these names exactly, since the parameters are
        // matched by name.
        var param65  = CreateSqlParameter("psFieldSubject"                       , fieldReportSubject,          System.Data.SqlDbType.NVarChar);
        var param66  = CreateSqlParameter("psFieldBody"                          , fieldReportBody,             System.Data.SqlDbType.NVarChar);
                                                                                                                                         
        // Adding a setting takes three steps: create a parameter above, add its placeholder to
        // this text at the position the procedure expects, and add the parameter to the argument
        // list. A placeholder with no matching parameter makes SQL Server reject the whole
        // statement with an undeclared-variable error. A parameter with no placeholder is sent but
        // never used.
        Database.ExecuteSqlRaw("dbo.usp_MonitoringSchedule_Save @plMonitoringScheduleID OUT, @psName, @psComment,@pdtStart,@plFrequency ,@pdCustomFrequency ,@plCustomFrequencyUnit ,@pdSampleDelay ,@plSampleDelayUnits ,@pdAnalysisDelay ,@plAnalysisDelayUnits ,@pdtLastVisit ,@pdtNextVisit ,@pbSampleReference ,@pbSendReminder ,@pdReminderDelay ,@plReminderDelayUnits ,@pbSendStatusReport ,@pdStatusReportDelay ,@plStatusReportDelayUnits ,@pbSendMissingSamples ,@pbSendMissingResults,@pbInactive ,@pbNextVisitManual ,@pdPercentageToComplete ,@psProjectNumber ,@pbFastTrack ,@psSampleMatrix ,@pbHazardous ,@pbAdHoc ,@pbManageSuites ,@pbManualVariables ,@pbAutoCreateSampleRefs,@plUpdateUserID ,@pdtUpdate ,@pbManageTestCosts ,@pbAllSampleTypes ,@pbMicroVisit ,@pbReplicatePercentage ,@pbExpectAllSampleTypes ,@psReminderMessage ,@psReminderSubject ,@psMissingSampleMessage ,@psMissingSampleSubject ,@psMissingResultsMessage ,@psMissingResultsSubject ,@psStatusReportMessage ,@psStatusReportSubject ,@pbAssignedDateFromPreviousVisit ,@pbCompletenessChecker ,@pdDataFrequency ,@pyDataFrequencyUnit ,@pdImportDelay ,@pyImportDelayUnit ,@plParentMonitoringScheduleID ,@pdtAutoReactivation ,@plAutoReactivationContactID ,@pyInitialDateOffsetOption ,@pyOffsetDayOfMonth ,@pyOffsetDayOfWeekID ,@pyOffsetWeek ,@pbSendSamplingComplete ,@psSamplingCompleteMessage ,@psSamplingCompleteSubject, @pbAutoComplete,@psFieldSubject, @psFieldBody", param, param1, param2, param3, param4, param5, param6, param7, param8, param9, param10, param11, param12, param13, param14, param15, param16, param17, param18, param19, param20, param21, param22, param23, param24, param25, param26, param27, param28, param29, param30, param31, param32, param33, param34, param35, param36, param37, param38, param39, param40, param41, param42, param43, param44, param45, param46, param47, param48, param49, param50, param51, param52, param53, param54, param55, param56, param57, param58, param59, param60, param61, param62, param63, param64, param65, param66);
 
        // Reads the key back after execution. For example, an incoming id of 42 comes back as 42
        // unless the procedure assigns another value. The direct cast expects an integer there, so
        // a DBNull left in the parameter would throw InvalidCastException.
        return (int)param.Value;
    }

    public int SaveMonitoringScheduleFolder(int folderId, string name, UpdateUserId updateUserId)
    {
        // The InputOutput direction and the OUT marker below are both needed for the procedure's
        // key to come back into param.Value.
        var param = CreateSqlParameter("plMonitoringScheduleFolderID" , folderId,           System.Data.SqlDbType.Int);       param.Direction = ParameterDirection.InputOutput;
        var param1 = CreateSqlParameter("psFolderName"                , name,               System.Data.SqlDbType.NVarChar);                                                
        var param2 = CreateSqlParameter("plUpdateUserID"              , (int)updateUserId, System.Data.SqlDbType.Int);                                                   
                                                                                                                               
        // The three placeholders appear in the order the parameters are created, which must also
        // be the procedure's declared order.
        Database.ExecuteSqlRaw("dbo.usp_MonitoringScheduleFolder_Save @plMonitoringScheduleFolderID OUT, @psFolderName, @plUpdateUserID", param, param1, param2);

        // As with schedules, the cast expects the procedure to leave an integer key; for example,
        // an incoming folder id of 5 returns 5 unless the procedure replaces it.
        return (int)param.Value;
    }

    public void DeleteVisitRecord(int visitRecordId, UpdateUserId userId)
    {
        Database.ExecuteSqlRaw("dbo.usp_VisitRecord_Delete @p0, @p1", visitRecordId, (int)userId);
    }

    /// <summary>
    /// Calls the same delete procedure as DeleteVisitRecord. The only difference is a third
    /// positional value of 0, so what restoring means is decided inside the procedure by that
    /// argument.
    /// </summary>
    public void RestoreVisitRecord(int visitRecordId, UpdateUserId userId)
    {
        // The literal 0 is bound as @p2 with an int value; changing it or dropping it would make
        // this call behave like the plain delete or like some other mode the procedure defines.
        Database.ExecuteSqlRaw("dbo.usp_VisitRecord_Delete @p0, @p1, @p2", visitRecordId, (int)userId, 0);
    }
}
