/*
 * Exposes SQL Server stored procedures for visit records and linked monitoring schedules as
 * methods on the EF Core context. Most methods build named SqlParameter objects through
 * CreateSqlParameter and run one procedure with Database.ExecuteSqlRaw. The shorter ones pass
 * plain values that EF Core binds in order as @p0, @p1 and so on. The validation method reads rows
 * through FromSqlRaw instead. The save and copy methods read an InputOutput parameter after
 * execution and return the visit record id it holds. The methods share only the context's database
 * connection, and each call runs its procedure independently.
 */
using RENBEBEX.DAL.Enums;

using RENBEBEX.DAL.Results.MonitoringSchedules;


using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System.Data;


namespace RENBEBEX.DAL
{
    public partial class DataDBContext : DbContext
    {
        /// <summary>
        /// Sends every visit record field to usp_VisitRecord_Save in a single call and returns the
        /// id held in the output parameter afterwards. Adding or removing a field means changing
        /// three places together: the method signature, the SqlParameter built for it, and the
        /// placeholder in the SQL text.
        /// </summary>
        public int SaveVisitRecord(int id, int monitoringScheduleId, string name, string comment, DateTime plannedDate, DateTime? actualDate, double? sampleDelay,
            int? sampleDelayUnit, double? analysisDelay, int? analysisDelayUnit, bool? sampleReferenceRequired, int status, double percentageComplete,
            int sendReminder, double? reminderDelay, int? reminderDelayUnit, int sendStatusReport, double? statusReportDelay, int? statusReportDelayUnit, int sendMissingSamples, int sendMissingResults,
            bool samplesRecorded, DateTime? revisedPlannedDate, DateTime? lastCheckedOn, string projectNumber, bool isFastTrack, string sampleMatrix, bool isHazardous, bool isAdHoc,
            bool manageSuites, bool manualVariables, bool manageBySampleTemplates, bool allSampleTypes, bool microVisit, bool replicatePercentage, bool expectAllSampleTypes,
            string visitRef, DateTime? labReceivedOn, DateTime? completedOn, UpdateUserId updateUserId, bool isCompletenessChecker, double dataFrequency,
            byte? dataFrequencyUnit, double importDelay, byte? importDelayUnit, int sendSamplingComplete, double percentageCompleteIncludeUnapproved)
        {
            // The value passed in as id goes to the procedure, and because the parameter is
            // InputOutput the procedure's value is written back into pID.Value after execution.
            // That written-back value is what the method returns.
            SqlParameter pID = CreateSqlParameter("plVisitRecordID", id, SqlDbType.Int);
            pID.Direction = ParameterDirection.InputOutput;

            SqlParameter pmonitoringScheduleId = CreateSqlParameter("plMonitoringScheduleID", monitoringScheduleId, SqlDbType.Int);
            SqlParameter pname = CreateSqlParameter("psName", name, SqlDbType.NVarChar);
            SqlParameter pcomment = CreateSqlParameter("psComment", comment, SqlDbType.NVarChar);
            SqlParameter plannedDt = CreateSqlParameter("pdtPlanned", plannedDate, SqlDbType.DateTime);
            SqlParameter actualDt = CreateSqlParameter("pdtActual", actualDate, SqlDbType.DateTime);
            SqlParameter sampleDelayDouble = CreateSqlParameter("pdSampleDelay", sampleDelay, SqlDbType.Float);
            SqlParameter sampleDelayUnitInt = CreateSqlParameter("plSampleDelayUnits", sampleDelayUnit, SqlDbType.Int);
            SqlParameter analysisDelayDouble = CreateSqlParameter("pdAnalysisDelay", analysisDelay, SqlDbType.Float);
            SqlParameter analysisDelayUnitInt = CreateSqlParameter("plAnalysisDelayUnits", analysisDelayUnit, SqlDbType.Int);
            SqlParameter sampleReferenceBool = CreateSqlParameter("pbSampleReference", sampleReferenceRequired, SqlDbType.Bit);
            SqlParameter statusInt = CreateSqlParameter("plStatus", status, SqlDbType.Int);
            SqlParameter percentageCompleteDouble = CreateSqlParameter("pdPercentageComplete", percentageComplete, SqlDbType.Float);
            SqlParameter plSendReminder = CreateSqlParameter("plSendReminder", sendReminder, SqlDbType.Int);
            SqlParameter reminderDelayDouble = CreateSqlParameter("pdReminderDelay", reminderDelay, SqlDbType.Float);
            SqlParameter reminderDelayUnitInt = CreateSqlParameter("plReminderDelayUnits", reminderDelayUnit, SqlDbType.Int);
            SqlParameter sendStatusReportInt = CreateSqlParameter("plSendStatusReport", sendStatusReport, SqlDbType.Int);
            SqlParameter statusReportDelayDouble = CreateSqlParameter("pdStatusReportDelay", statusReportDelay, SqlDbType.Float);
            SqlParameter statusReportDelayUnitInt = CreateSqlParameter("plStatusReportDelayUnits", statusReportDelayUnit, SqlDbType.Int);
            SqlParameter sendMissingSamplesInt = CreateSqlParameter("plSendMissingSamples", sendMissingSamples, SqlDbType.Int);
            SqlParameter sendMissingResultsInt = CreateSqlParameter("plSendMissingResults", sendMissingResults, SqlDbType.Int);
            SqlParameter pSamplesRecorded = CreateSqlParameter("pbSamplesRecorded", samplesRecorded, SqlDbType.Bit);
            SqlParameter pRevisedPlannedDate = CreateSqlParameter("pdtRevisedPlannedDate", revisedPlannedDate, SqlDbType.DateTime);
            SqlParameter pLastCheckedOnDate = CreateSqlParameter("pdtCheckedLast", lastCheckedOn, SqlDbType.DateTime);
            SqlParameter pProjectNumber = CreateSqlParameter("psProjectNumber", projectNumber, SqlDbType.NVarChar);
            SqlParameter pFastTrack = CreateSqlParameter("pbFastTrack", isFastTrack, SqlDbType.Bit);
            SqlParameter pSampleMatrix = CreateSqlParameter("psSampleMatrix", sampleMatrix, SqlDbType.NVarChar);
            SqlParameter pIsHazardous = CreateSqlParameter("pbHazardous", isHazardous, SqlDbType.Bit);
            SqlParameter pIsAdHoc = CreateSqlParameter("pbAdHoc", isAdHoc, SqlDbType.Bit);
            SqlParameter pManageSuites = CreateSqlParameter("pbManageSuites", manageSuites, SqlDbType.Bit);
            SqlParameter pManualVariables = CreateSqlParameter("pbManualVariables", manualVariables, SqlDbType.Bit);
            // The manageBySampleTemplates argument is bound to the procedure parameter named
            // pbManageTestCosts. The SQL text below uses that same name, so the two must change
            // together.
            SqlParameter pManageBySampleTemplates = CreateSqlParameter("pbManageTestCosts", manageBySampleTemplates, SqlDbType.Bit);
            SqlParameter pAllSampleTypes = CreateSqlParameter("pbAllSampleTypes", allSampleTypes, SqlDbType.Bit);
            SqlParameter pMicroVisit = CreateSqlParameter("pbMicroVisit", microVisit, SqlDbType.Bit);
            SqlParameter pReplicatePercentage = CreateSqlParameter("pbReplicatePercentage", replicatePercentage, SqlDbType.Bit);
            SqlParameter pExpectAllSampleTypes = CreateSqlParameter("pbExpectAllSampleTypes", expectAllSampleTypes, SqlDbType.Bit);
            SqlParameter pVisitRef = CreateSqlParameter("psVisitRef", visitRef, SqlDbType.NVarChar);
            SqlParameter pLabReceivedOn = CreateSqlParameter("pdtLabReceived", labReceivedOn, SqlDbType.DateTime);
            SqlParameter pCompletedOn = CreateSqlParameter("pdtComplete", completedOn, SqlDbType.DateTime);
            SqlParameter pIsCompletenessChecker = CreateSqlParameter("pbCompletenessChecker", isCompletenessChecker, SqlDbType.Bit);
            SqlParameter pDataFrequency = CreateSqlParameter("pdDataFrequency", dataFrequency, SqlDbType.Float);
            // A unit of 0 is sent as NULL, so 0 becomes NULL, 3 stays 3 and null stays null. The
            // import delay unit on the next lines gets no such mapping, so an importDelayUnit of 0
            // is sent as 0.
            SqlParameter pDataFrequencyUnit = CreateSqlParameter("pyDataFrequencyUnit", dataFrequencyUnit == 0 ? null : dataFrequencyUnit, SqlDbType.TinyInt);
            SqlParameter pImportDelay = CreateSqlParameter("pdImportDelay", importDelay, SqlDbType.Float);
            SqlParameter pImportDelayUnit = CreateSqlParameter("pyImportDelayUnit", importDelayUnit, SqlDbType.TinyInt);
            // The UpdateUserId enum is cast to its integer value so that it matches the Int
            // parameter type.
            SqlParameter pUpdateUserId = CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int);
            SqlParameter pSendSamplingComplete = CreateSqlParameter("plSendSamplingComplete", sendSamplingComplete, SqlDbType.Int);
            SqlParameter pPercentageCompleteIncludingUnapproved = CreateSqlParameter("pdPercentageCompleteIncludingUnapproved", percentageCompleteIncludeUnapproved, SqlDbType.Float);


            // The procedure call uses positional arguments, so the placeholder order in this
            // string must follow the order of the procedure's declared parameters. The
            // SqlParameter objects after the string are matched to placeholders by name, so their
            // order in the argument list does not affect binding, but every placeholder needs a
            // parameter with that name. The OUT keyword is what lets the procedure's value be
            // copied back into pID.
            Database.ExecuteSqlRaw(
                "dbo.usp_VisitRecord_Save @plVisitRecordID OUT, @plMonitoringScheduleID, @psName, @psComment," +
                "@pdtPlanned, @pdtActual," +
                "@pdSampleDelay ,@plSampleDelayUnits ,@pdAnalysisDelay ,@plAnalysisDelayUnits ,@pbSampleReference, @plStatus, @pdPercentageComplete, @plSendReminder ,@pdReminderDelay ,@plReminderDelayUnits ,@plSendStatusReport ," +
                "@pdStatusReportDelay ,@plStatusReportDelayUnits ,@plSendMissingSamples ,@plSendMissingResults, @pbSamplesRecorded, @pdtRevisedPlannedDate, @pdtCheckedLast ,@psProjectNumber ,@pbFastTrack ,@psSampleMatrix ," +
                "@pbHazardous ,@pbAdHoc ,@pbManageSuites ,@pbManualVariables ,@pbManageTestCosts , @pbAllSampleTypes ,@pbMicroVisit ,@pbReplicatePercentage ,@pbExpectAllSampleTypes ," +
                "@psVisitRef,@pdtLabReceived ,@pdtComplete ,@pbCompletenessChecker ,@pdDataFrequency ,@pyDataFrequencyUnit ,@pdImportDelay ,@pyImportDelayUnit ,@plUpdateUserID ,@plSendSamplingComplete ," +
                "@pdPercentageCompleteIncludingUnapproved",

                pID,
                pmonitoringScheduleId,
                pname,
                pcomment,
                plannedDt,
                actualDt,
                sampleDelayDouble,
                sampleDelayUnitInt,
                analysisDelayDouble,
                analysisDelayUnitInt,
                sampleReferenceBool,
                statusInt,
                percentageCompleteDouble,
                plSendReminder,
                reminderDelayDouble,
                reminderDelayUnitInt,
                sendStatusReportInt,
                statusReportDelayDouble,
                statusReportDelayUnitInt,
                sendMissingSamplesInt,
                sendMissingResultsInt,
                pSamplesRecorded,
                pRevisedPlannedDate,
                pLastCheckedOnDate,
                pProjectNumber,
                pFastTrack,
                pSampleMatrix,
                pIsHazardous,
                pIsAdHoc,
                pManageSuites,
                pManualVariables,
                pManageBySampleTemplates,
                pAllSampleTypes,
                pMicroVisit,
                pReplicatePercentage,
                pExpectAllSampleTypes,
                pVisitRef,
                pLabReceivedOn,
                pCompletedOn,
                pIsCompletenessChecker,
                pDataFrequency,
                pDataFrequencyUnit,
                pImportDelay,
                pImportDelayUnit,
                pUpdateUserId,
                pSendSamplingComplete,
                pPercentageCompleteIncludingUnapproved
            );

            // This reads the value the procedure wrote into the InputOutput parameter. The cast
            // expects an integer, so a DBNull or null left in the parameter would make it throw.
            return (int)pID.Value!;
        }


        public void ReorderObjectsInMonitoringScheduleHierarchy(int monitoringScheduleId, UpdateUserId updateUserId)
        {
            Database.ExecuteSqlRaw(
                "dbo.usp_MonitoringSchedule_ReorderObjectsInLinkedSchedules @p0, @p1",
                 monitoringScheduleId,
                 (int)updateUserId
            );
        }

        public void SynchroniseSchedules(int monitoringScheduleId, DateTime fromDate)
        {
            Database.ExecuteSqlRaw(
                "dbo.usp_MonitoringSchedule_SynchroniseLinkedSchedules @p0, @p1",
                 monitoringScheduleId,
                 fromDate
            );
        }

        /// <summary>
        /// Runs usp_VisitRecord_Copy for a schedule and a planned date, then returns the visit
        /// record id that the procedure writes into the output parameter.
        /// </summary>
        public int CopyVisitRecord(int monitoringScheduleId, DateTime visitDate, UpdateUserId userId)
        {
            // The id starts at 0 and is InputOutput, so the procedure's value replaces it after
            // execution. The method returns that value, not the 0 sent in.
            SqlParameter pVisitId = CreateSqlParameter("plVisitRecordID", 0, SqlDbType.Int);
            pVisitId.Direction = ParameterDirection.InputOutput;
            SqlParameter pmonitoringScheduleId = CreateSqlParameter("plMonitoringScheduleID", monitoringScheduleId, SqlDbType.Int);
            SqlParameter pvisitDate = CreateSqlParameter("pdtPlanned", visitDate, SqlDbType.DateTime);
            SqlParameter pupdateUserId = CreateSqlParameter("plUpdateUserId", (int)userId, SqlDbType.Int);

            Database.ExecuteSqlRaw(
                "dbo.usp_VisitRecord_Copy @plVisitRecordID out, @plMonitoringScheduleID, @pdtPlanned, @plUpdateUserId",
                pVisitId, pmonitoringScheduleId, pvisitDate, pupdateUserId);

            return (int)pVisitId.Value;
        }


        /// <summary>
        /// Passes the seven values straight through as named parameters and ignores anything the
        /// procedure returns. The nullable ids are handed to CreateSqlParameter as they arrive,
        /// while sampleDate is never null.
        /// </summary>
        public void usp_VisitRecord_UpdateSampleStatus(int? plVisitRecordID, int? plSamplePointID, int? plSampleStatusID, string plComment, int? plSampleTypeID, string psSampleRef, DateTime sampleDate)
        {
            SqlParameter pVisitId = CreateSqlParameter("plVisitRecordID", plVisitRecordID, SqlDbType.Int);
            SqlParameter pSamplePoint = CreateSqlParameter("plSamplePointID", plSamplePointID, SqlDbType.Int);
            SqlParameter pSampleStatus = CreateSqlParameter("plSampleStatusID", plSampleStatusID, SqlDbType.Int);
            // The comment text is bound under the name plComment with an NVarChar type, and the
            // SQL text uses that same name.
            SqlParameter pComment = CreateSqlParameter("plComment", plComment, SqlDbType.NVarChar);
            SqlParameter pSampleTypeId = CreateSqlParameter("plSampleTypeID", plSampleTypeID, SqlDbType.Int);
            SqlParameter pSampleRef = CreateSqlParameter("psSampleRef", psSampleRef, SqlDbType.NVarChar);
            SqlParameter pSampleDate = CreateSqlParameter("pdtSampleDate", sampleDate, SqlDbType.DateTime);

            Database.ExecuteSqlRaw(
                    "dbo.usp_VisitRecord_UpdateSampleStatus @plVisitRecordID, @plSamplePointID, @plSampleStatusID, @plComment, @plSampleTypeID, @psSampleRef, @pdtSampleDate",
                    pVisitId, pSamplePoint, pSampleStatus, pComment, pSampleTypeId, pSampleRef, pSampleDate
                );

        }

        /// <summary>
        /// Runs the validation procedure for a visit record with a culture string and an optional
        /// date. It maps the result rows onto usp_VisitRecord_Variables_Validation_Result through
        /// the VisitRecordVariablesValidationResult set.
        /// </summary>
        public IEnumerable<usp_VisitRecord_Variables_Validation_Result> usp_VisitRecord_Variables_Validation(int? plVisitRecordID, string sCulture, DateTime? dtDate)
        {
            SqlParameter visitId = CreateSqlParameter("plVisitRecordID", plVisitRecordID, SqlDbType.Int);
            SqlParameter culture = CreateSqlParameter("sCulture", sCulture, SqlDbType.NVarChar);
            SqlParameter date = CreateSqlParameter("dtDate", dtDate, SqlDbType.DateTime);


            // ToList runs the query here and loads every row, so the caller gets an in-memory list
            // rather than a deferred query that would hit the database again on each enumeration.
            return VisitRecordVariablesValidationResult.FromSqlRaw(
                "dbo.usp_VisitRecord_Variables_Validation @plVisitRecordID, @sCulture, @dtDate",
                visitId, culture, date).ToList();
        }

        public void PopulateDataVisitRecordByBatch(int visitRecordId, int batchId)
        {
            Database.ExecuteSqlRaw(
                    "dbo.usp_DataVisitRecord_PopulateByBatch @p0, @p1",
                    visitRecordId,
                    batchId
                );
        }

        /// <summary>
        /// Calls usp_VisitRecord_PopulateDataVisitRecord with only the visit record id, passed as a
        /// named parameter that may be null.
        /// </summary>
        public void usp_VisitRecord_PopulateDataVisitRecord(int? plVisitRecordID)
        {
            SqlParameter pID = CreateSqlParameter("plVisitRecordID", plVisitRecordID, SqlDbType.Int);

            Database.ExecuteSqlRaw(
                    "dbo.usp_VisitRecord_PopulateDataVisitRecord @plVisitRecordID",
                    pID);
        }

        /// <summary>
        /// The C# arguments end in ID, but they are bound to the procedure parameters plAlertType
        /// and plEmailState. Those are the names the SQL text uses, so a rename has to change both
        /// places.
        /// </summary>
        public void UpdateVisitRecordEmailState(int plVisitRecordID, int plAlertTypeID, int plEmailStateID)
        {
            SqlParameter pID = CreateSqlParameter("plVisitRecordID", plVisitRecordID, SqlDbType.Int);
            SqlParameter plAlert = CreateSqlParameter("plAlertType", plAlertTypeID, SqlDbType.Int);
            SqlParameter plEmailState = CreateSqlParameter("plEmailState", plEmailStateID, SqlDbType.Int);

            Database.ExecuteSqlRaw(
                    "dbo.usp_VisitRecord_UpdateEmailState @plVisitRecordID, @plAlertType, @plEmailState",
                    pID, plAlert, plEmailState
                );
        }

        /// <summary>
        /// Updates the percentage complete for a visit record and records which user made the
        /// change.
        /// </summary>
        public void UpdateVisitRecordPercentageComplete(int plVisitRecordID, double? pdPercentageToComplete, UpdateUserId userId)
        {
            SqlParameter visitId = CreateSqlParameter("plVisitRecordID", plVisitRecordID, SqlDbType.Int);
            SqlParameter user = CreateSqlParameter("plUpdateUserID", (int)userId, SqlDbType.Int);
            SqlParameter percentage = CreateSqlParameter("pdPercentageToComplete", pdPercentageToComplete, SqlDbType.Float);

            // The parameters are passed in a different order from the placeholders, with
            // percentage before user. This is harmless because named SqlParameter objects are
            // matched to @plUpdateUserID and @pdPercentageToComplete by name. The placeholder
            // order in the string is still what decides the procedure's positional order.
            Database.ExecuteSqlRaw(
                    "dbo.usp_VisitRecord_UpdatePercentageComplete @plVisitRecordID, @plUpdateUserID, @pdPercentageToComplete",
                    visitId,percentage, user
                );
        }

        public void UpdateSampleTakenDate(int visitRecordId, int samplePointId, DateTime sampleTakenDate)
        {
            Database.ExecuteSqlRaw(
                    "dbo.usp_Sample_UpdateSampleTakenDateForVisit @p0, @p1, @p2",
                    visitRecordId,
                    samplePointId,
                    sampleTakenDate
                );
        }

        /// <summary>
        /// Adds one sample point to a visit record through usp_VisitRecord_AddSamplePoint, passing
        /// all twelve values as named parameters.
        /// </summary>
        public void VisitRecord_AddSamplePoint(int id, int samplePointId, int sampleStatus, int sampleTaken, string comment, string sampleReference,
            DateTime? plannedDate, int? contactId, DateTime? assignedDate, string containerCode, int sampleTypeId, int order)
        {
            SqlParameter visitId = CreateSqlParameter("plVisitRecordID", id, SqlDbType.Int);
            SqlParameter pointId = CreateSqlParameter("plSamplePointID", samplePointId, SqlDbType.Int);
            SqlParameter statusId = CreateSqlParameter("plSampleStatus", sampleStatus, SqlDbType.Int);
            // sampleTaken arrives as an int but is declared here with the Bit type, so the
            // procedure receives it as a bit.
            SqlParameter sampleTakenInt = CreateSqlParameter("pbSampleTaken", sampleTaken, SqlDbType.Bit);
            SqlParameter pComment = CreateSqlParameter("psComment", comment, SqlDbType.NVarChar);
            SqlParameter pSampleReference = CreateSqlParameter("psSampleRef", sampleReference, SqlDbType.NVarChar);
            // The plannedDate argument is bound to the procedure parameter named pdtDate.
            SqlParameter plannedDt = CreateSqlParameter("pdtDate", plannedDate, SqlDbType.DateTime);
            SqlParameter plannedContactId = CreateSqlParameter("plContactID", contactId, SqlDbType.Int);
            SqlParameter assignedDt = CreateSqlParameter("pdtAssigned", assignedDate, SqlDbType.DateTime);
            SqlParameter containerCodeStr = CreateSqlParameter("psContainerCode", containerCode, SqlDbType.NVarChar);
            SqlParameter typeId = CreateSqlParameter("plSampleTypeID", sampleTypeId, SqlDbType.Int);
            SqlParameter ordr = CreateSqlParameter("plOrder", order, SqlDbType.Int);


            // The placeholders are positional in the procedure call, so their order must match the
            // procedure's declared parameters. The SqlParameter list below is matched to them by
            // name.
            Database.ExecuteSqlRaw(
                    "dbo.usp_VisitRecord_AddSamplePoint @plVisitRecordID, @plSamplePointID, @plSampleStatus, @pbSampleTaken, @psComment, @psSampleRef, @pdtDate, @plContactID, @pdtAssigned, @psContainerCode, @plSampleTypeID, @plOrder",
                    visitId, pointId, statusId, sampleTakenInt, pComment, pSampleReference, plannedDt, plannedContactId, assignedDt, containerCodeStr, typeId, ordr
                );
        }

        public void VisitRecord_AddSampleType(int visitId,int sampleTypeId)
        {
            Database.ExecuteSqlRaw(
                    "dbo.usp_VisitRecord_AddSampleType @p0, @p1",
                    visitId, sampleTypeId
                );
        }

        /// <summary>
        /// Mirrors VisitRecord_AddSampleType with the same two positional values, but calls the
        /// remove procedure instead.
        /// </summary>
        public void VisitRecord_RemoveSampleType(int visitId, int sampleTypeId)
        {
            Database.ExecuteSqlRaw(
                    "dbo.usp_VisitRecord_RemoveSampleType @p0, @p1",
                    visitId, sampleTypeId
                );
        }
    }
}
