/*
 * Gives the data context thin wrappers over stored procedures that link items to monitoring
 * schedules and visit records or unlink them, plus two lookups that read one row back. Each void
 * method passes an interpolated string to Database.ExecuteSql. EF Core sends every interpolated
 * value as a database parameter and runs the procedure at once, outside the change tracker and
 * without SaveChanges. Arguments are positional, so the order inside each string must match the
 * procedure's parameter list, and in several methods that order differs from the C# signature.
 * Most schedule-level calls pass the caller's UpdateUserId cast to int, while most visit-record
 * calls pass no user at all.
 */
using RENBEBEX.DAL.Entities.MonitoringSchedules;
using RENBEBEX.DAL.Results.MonitoringSchedules;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace RENBEBEX.DAL
{
    /// <summary>
    /// Represents the database context for the application, providing access to entity sets and methods for
    /// interacting with the underlying data source.
    /// </summary>
    /// <remarks>Use this class to perform data access operations on the application's database. The context
    /// manages entity instances and translates LINQ queries into database commands, enabling CRUD operations. For best
    /// practices, dispose of instances when they are no longer needed to release database resources.</remarks>
    public partial class DataDBContext : DbContext
    {
        /// <summary>
        /// Result set for usp_VisitRecord_GetExistingId, read only through FromSql in
        /// GetExistingVisitRecordId. The null! initializer only silences the nullable warning,
        /// because DbContext assigns DbSet properties that have public setters when the context is
        /// constructed.
        /// </summary>
        public DbSet<VisitRecordIdResult> VisitRecordId { get; set; } = null!;


        /// <summary>
        /// Result set for usp_MonitoringSchedule_MaxSampleDelay. The property shares its name with
        /// its element type, and inside GetMonitoringScheduleMaxSampleDelay the unqualified name
        /// binds to this property, which is why FromSql, an extension on DbSet, can be called on
        /// it.
        /// </summary>
        public DbSet<MonitoringScheduleMaxSampleDelayResult> MonitoringScheduleMaxSampleDelayResult { get; set; } = null!;

        /// <summary>
        /// The enum is cast to int, so the procedure receives a plain integer parameter rather than
        /// the enum type. ExecuteSql's affected-row count is discarded, so a call that changes no
        /// rows returns normally here.
        /// </summary>
        public void AddMonitoringScheduleAlertRecipient(int monitoringScheduleId, byte eventType, int contactId, Enums.UpdateUserId updateUserid)
        {
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_AddAlert {monitoringScheduleId}, {eventType}, {contactId}, {(int)updateUserid}");
        }

        public void AddMonitoringScheduleQAQC(int monitoringScheduleId, int sampleTypeId, double quantity, Enums.UpdateUserId updateUserId)
        {
            // quantity goes through as a double-typed parameter, so fractional amounts reach the
            // procedure without rounding on this side.
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_AddQAQC {monitoringScheduleId}, {sampleTypeId}, {quantity}, {(int)updateUserId}");
        }

        public void AddMonitoringScheduleSamplePoint(int monitoringScheduleId, int samplePointId, int sampleStatus, int sampleTypeId, int order, Enums.UpdateUserId updateUserId)
        {
            // All six arguments except the user id are ints, so swapping sampleStatus,
            // sampleTypeId or order here would still compile. The position inside this string is
            // the only thing that binds each value to its procedure parameter.
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_AddSamplePoint {monitoringScheduleId}, {samplePointId}, {sampleStatus}, {sampleTypeId}, {order}, {(int)updateUserId}");
        }

        public void AddMonitoringScheduleSamplePointGroup(int monitoringScheduleId, int samplePointGroupId, Enums.UpdateUserId updateUserId)
        {
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_AddSamplePointGroup {monitoringScheduleId}, {samplePointGroupId}, {(int)updateUserId}");
        }

        public void AddMonitoringScheduleSampleTemplate(int monitoringScheduleId, int sampleTemplateId, int order, Enums.UpdateUserId updateUserId)
        {
            // order is forwarded unchanged. Nothing here checks its range or whether it is unique
            // among the schedule's templates.
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_AddSampleTemplate {monitoringScheduleId}, {sampleTemplateId}, {order}, {(int)updateUserId}");
        }

        public void AddMonitoringScheduleSampleTemplateExclusion(int monitoringScheduleId, int? samplePointId, int? qaqcSampleTypeId, int sampleTemplateId, bool copyFromSamplePoint, Enums.UpdateUserId updateUserId)
        {
            // A null sample point or QAQC sample type is sent as 0, not as a database null. The
            // procedure receives sample point, template, then QAQC type, whereas the signature
            // puts qaqcSampleTypeId before sampleTemplateId. For example, (5, null, 3, 9, true, u)
            // sends 5, 0, 9, 3, true, (int)u.
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_AddSampleTemplateExclusion {monitoringScheduleId}, {samplePointId ?? 0}, {sampleTemplateId}, {qaqcSampleTypeId ?? 0}, {copyFromSamplePoint}, {(int)updateUserId}");
        }

        public void AddMonitoringScheduleSampleTemplateInclusion(int monitoringScheduleId, int? samplePointId, int? qaqcSampleTypeId, int sampleTemplateId, bool copyFromSamplePoint, Enums.UpdateUserId updateUserId)
        {
            // Same argument layout as the exclusion call above: the template id goes between the
            // sample point and the QAQC type, and either missing id becomes 0.
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_AddSampleTemplateInclusion {monitoringScheduleId}, {samplePointId ?? 0}, {sampleTemplateId}, {qaqcSampleTypeId ?? 0}, {copyFromSamplePoint}, {(int)updateUserId}");
        }

        public void AddMonitoringScheduleSampleType(int monitoringScheduleId, int sampleTypeId, Enums.UpdateUserId updateUserId)
        {
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_AddSampleType {monitoringScheduleId}, {sampleTypeId}, {(int)updateUserId}");
        }

        public void AddMonitoringScheduleSite(int monitoringScheduleId, int siteId, Enums.UpdateUserId updateUserId)
        {
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_AddSite {monitoringScheduleId}, {siteId}, {(int)updateUserId}");
        }

        public void AddMonitoringScheduleVariable(int monitoringScheduleId, int variableId, Enums.UpdateUserId updateUserId)
        {
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_AddVariable {monitoringScheduleId}, {variableId}, {(int)updateUserId}");
        }

        public void AddMonitoringScheduleVariableExclusion(int monitoringScheduleId, int? samplePointId, int? qaqcSampleTypeId, int variableId, bool copyFromSamplePoint, Enums.UpdateUserId updateUserId)
        {
            // Variable exclusions follow the template layout: sample point (or 0), variable id,
            // QAQC type (or 0), then copyFromSamplePoint and the user.
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_AddVariableExclusion {monitoringScheduleId}, {samplePointId ?? 0}, {variableId}, {qaqcSampleTypeId ?? 0}, {copyFromSamplePoint}, {(int)updateUserId}");
        }

        public void AddMonitoringScheduleVariableInclusion(int monitoringScheduleId, int? samplePointId, int? qaqcSampleTypeId, int variableId, bool copyFromSamplePoint, Enums.UpdateUserId updateUserId)
        {
            // Inclusion mirrors the exclusion call argument for argument. Only the procedure name
            // differs, so a copy-edit between the two must keep the id order intact.
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_AddVariableInclusion {monitoringScheduleId}, {samplePointId ?? 0}, {variableId}, {qaqcSampleTypeId ?? 0}, {copyFromSamplePoint}, {(int)updateUserId}");
        }

        public void AddMonitoringScheduleVariableExclusionsFromVariableSuites(int monitoringScheduleId, bool impliedVariable, Enums.UpdateUserId updateUserId)
        {
            // Despite the Add name, this calls the SetVariablesFromSuiteExclusion procedure with
            // only the schedule id, the impliedVariable flag and the user. No individual variable
            // or suite is named, so the procedure acts on the schedule as a whole.
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_SetVariablesFromSuiteExclusion {monitoringScheduleId}, {impliedVariable}, {(int)updateUserId}");
        }

        public void AddMonitoringScheduleVariableSuite(int monitoringScheduleId, int variableSuiteId, Enums.UpdateUserId updateUserId)
        {
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_AddVariableSuite {monitoringScheduleId}, {variableSuiteId}, {(int)updateUserId}");
        }

        public void AddMonitoringScheduleVariableSuiteExclusion(int monitoringScheduleId, int? samplePointId, int? qaqcSampleTypeId, int variableSuiteId, bool copyFromSamplePoint, Enums.UpdateUserId updateUserId)
        {
            // Suite exclusions use the same reordering as the other exclusion calls: the suite id
            // goes second and the QAQC type third, with nulls sent as 0.
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_AddVariableSuiteExclusion {monitoringScheduleId}, {samplePointId ?? 0}, {variableSuiteId}, {qaqcSampleTypeId ?? 0}, {copyFromSamplePoint}, {(int)updateUserId}");
        }

        public void AddMonitoringScheduleVariableSuiteInclusion(int monitoringScheduleId, int? samplePointId, int? qaqcSampleTypeId, int variableSuiteId, bool copyFromSamplePoint, Enums.UpdateUserId updateUserId)
        {
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_AddVariableSuiteInclusion {monitoringScheduleId}, {samplePointId ?? 0}, {variableSuiteId}, {qaqcSampleTypeId ?? 0}, {copyFromSamplePoint}, {(int)updateUserId}");
        }

        public void AddVisitRecordQAQC(int visitRecordId, int sampleTypeId, double quantity)
        {
            // The visit-record form of the QAQC call takes no user id, so the procedure gets only
            // three arguments.
            Database.ExecuteSql($"dbo.usp_VisitRecord_AddQAQC {visitRecordId}, {sampleTypeId}, {quantity}");
        }

        public void AddVisitRecordSamplePointGroup(int visitRecordId, int samplePointGroupId)
        {
            Database.ExecuteSql($"dbo.usp_VisitRecord_AddGroup {visitRecordId}, {samplePointGroupId}");
        }

        public void AddVisitRecordSamplePoint(int visitRecordId, int samplePointId, int sampleStatus, bool sampleTaken, string? comment, string? sampleReference, DateTime? date, int? contactId, DateTime? assignedDate, string? containerCode, int? sampleTypeId, int order)
        {
            // Unlike the exclusion methods, nullable values here are not coalesced. A null
            // comment, reference, date, contact, assigned date, container code or sample type
            // reaches the procedure as a database null rather than 0. All twelve arguments follow
            // the signature order exactly.
            Database.ExecuteSql($"dbo.usp_VisitRecord_AddSamplePoint {visitRecordId}, {samplePointId}, {sampleStatus}, {sampleTaken}, {comment}, {sampleReference}, {date}, {contactId}, {assignedDate}, {containerCode}, {sampleTypeId}, {order}");
        }

        public void DeleteMonitoringSchedule(int monitoringScheduleId, Enums.UpdateUserId userId)
        {
            // The procedure receives two arguments here: the schedule id and the user.
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_Delete {monitoringScheduleId}, {(int)userId}");
        }

        public void RestoreMonitoringSchedule(int monitoringScheduleId, Enums.UpdateUserId userId)
        {
            // Calls the same Delete procedure as DeleteMonitoringSchedule and adds a third
            // argument after the user id. The {0} is an interpolation hole holding the integer 0,
            // sent as a parameter, not a format placeholder.
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_Delete {monitoringScheduleId}, {(int)userId}, {0}");
        }

        public void AddVisitRecordDataSource(int visitRecordId, int dataSourceId)
        {
            Database.ExecuteSql($"dbo.usp_VisitRecord_AddSource {visitRecordId}, {dataSourceId}");
        }

        public void AddVisitRecordDataSourceFamily(int visitRecordId, int dataSourceFamilyId)
        {
            Database.ExecuteSql($"dbo.usp_VisitRecord_AddSourceFamily {visitRecordId}, {dataSourceFamilyId}");
        }

        public void AddMonitoringScheduleDataSource(int monitoringScheduleId, int dataSourceId, Enums.UpdateUserId updateUserId)
        {
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_AddSource {monitoringScheduleId}, {dataSourceId}, {(int)updateUserId}");
        }

        public void AddMonitoringScheduleDataSourceFamily(int monitoringScheduleId, int dataSourceFamilyId, Enums.UpdateUserId updateUserId)
        {
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_AddSourceFamily {monitoringScheduleId}, {dataSourceFamilyId}, {(int)updateUserId}");
        }

        public void AddMonitoringScheduleContact(int monitoringScheduleId, int contactId, Enums.UpdateUserId updateUserId)
        {
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_AddContact {monitoringScheduleId}, {contactId}, {(int)updateUserId}");
        }

        public void RemoveMonitoringScheduleContact(int monitoringScheduleId, int contactId, Enums.UpdateUserId updateUserId)
        {
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_RemoveContact {monitoringScheduleId}, {contactId}, {(int)updateUserId}");
        }

        public void AddToMonitoringScheduleFolder(int folderId, int monitoringScheduleId)
        {
            // Folder id comes before the schedule id, the reverse of most methods here, and no
            // user id is passed.
            Database.ExecuteSql($"dbo.usp_MonitoringScheduleFolder_AddMonitoringSchedule {folderId}, {monitoringScheduleId}");
        }

        public void DeleteFutureVisits(int monitoringScheduleId, DateTime fromDate)
        {
            // fromDate is sent as a DateTime parameter with its time part intact, so any time
            // component reaches the procedure unchanged.
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_DeleteFutureVisits {monitoringScheduleId}, {fromDate}");
        }

        public void DeleteMonitoringScheduleFolder(int folderId)
        {
            // Takes only the folder id. Any handling of schedules inside the folder is left to the
            // procedure.
            Database.ExecuteSql($"dbo.usp_MonitoringScheduleFolder_Delete {folderId}");
        }

        public int GetExistingVisitRecordId(int monitoringScheduleId, DateTime plannedDate)
        {
            // EF Core cannot compose further LINQ over a FromSql call to a stored procedure.
            // AsEnumerable therefore switches to in-memory LINQ, so FirstOrDefault takes the first
            // returned row on the client instead of being translated into SQL around the EXEC.
            VisitRecordIdResult? data = (from result in VisitRecordId.FromSql($"dbo.usp_VisitRecord_GetExistingId {monitoringScheduleId}, {plannedDate}")
                                         select result).AsEnumerable().FirstOrDefault();

            if (data != null)
            {
                return data.lVisitRecordId;
            }

            // 0 stands for no row found for this schedule and planned date, so callers must read a
            // 0 result as no existing visit record.
            return 0;
        }

        public double GetMonitoringScheduleMaxSampleDelay(int? parentMonitoringScheduleId, int? frequency, double? customFrequency, int? customFrequencyUnit)
        {
            // ToList runs the procedure and buffers every returned row, so FirstOrDefault picks
            // from the in-memory list. Null arguments go through as database nulls rather than 0,
            // so a call without a parent schedule or custom frequency still executes.
            MonitoringScheduleMaxSampleDelayResult? data = (from result in MonitoringScheduleMaxSampleDelayResult.FromSql($"dbo.usp_MonitoringSchedule_MaxSampleDelay {parentMonitoringScheduleId}, {frequency}, {customFrequency}, {customFrequencyUnit}").ToList() select result).AsEnumerable().FirstOrDefault();

            if (data != null)
            {
                return data.lNumberOfDays;
            }

            // With no row returned, the delay is reported as 0 days, which is indistinguishable
            // from a real delay of zero.
            return 0;
        }

        public void AddVisitRecordAlertAttachment(int visitRecordId, int eventType, string objectCode, string reportName)
        {
            // The procedure takes objectCode and reportName before eventType, unlike the
            // signature. For example, (7, 2, code, name) sends 7, code, name, 2.
            Database.ExecuteSql($"dbo.usp_VisitRecord_AddAttachment {visitRecordId}, {objectCode}, {reportName}, {eventType}");
        }

        public void AddVisitRecordAlertRecipient(int visitRecordId, byte eventType, int contactId)
        {
            // Visit-record alerts take the same id, event and contact triple as the schedule
            // version, without a user id.
            Database.ExecuteSql($"dbo.usp_VisitRecord_AddAlert {visitRecordId}, {eventType}, {contactId}");
        }

        public void AddVisitRecordContact(int visitRecordId, int contactId)
        {
            // Adding a contact to a visit record goes through the AddResponsibility procedure.
            // RemoveVisitRecordContact pairs with it through RemoveResponsibility.
            Database.ExecuteSql($"dbo.usp_VisitRecord_AddResponsibility {visitRecordId}, {contactId}");
        }

        public void RemoveVisitRecordAlertAttachment(int visitRecordId, int eventType, string code)
        {
            // Here eventType comes before code, which is the opposite of the order
            // AddVisitRecordAlertAttachment uses for the same two values.
            Database.ExecuteSql($"dbo.usp_VisitRecord_RemoveAttachment {visitRecordId}, {eventType}, {code}");
        }

        public void RemoveVisitRecordAlertRecipient(int visitRecordId, byte eventType, int contactId)
        {
            Database.ExecuteSql($"dbo.usp_VisitRecord_RemoveAlert {visitRecordId}, {eventType}, {contactId}");
        }

        public void RemoveVisitRecordContact(int visitRecordId, int contactId)
        {
            Database.ExecuteSql($"dbo.usp_VisitRecord_RemoveResponsibility {visitRecordId}, {contactId}");
        }

        public void AddVisitRecordSite(int visitRecordId, int siteId)
        {
            Database.ExecuteSql($"dbo.usp_VisitRecord_AddSite {visitRecordId}, {siteId}");
        }

        public void AddVisitRecordVariable(int visitRecordId, int variableId)
        {
            Database.ExecuteSql($"dbo.usp_VisitRecord_AddVariable {visitRecordId}, {variableId}");
        }

        public void AddVisitRecordVariableExclusion(int visitRecordId, int? samplePointId, int? qaqcSampleTypeId, int variableId, bool copyFromSamplePoint)
        {
            // Same id layout as the schedule-level variable exclusion: sample point (or 0),
            // variable, QAQC type (or 0), then the copy flag.
            Database.ExecuteSql($"dbo.usp_VisitRecord_AddExclusion {visitRecordId}, {samplePointId ?? 0}, {variableId}, {qaqcSampleTypeId ?? 0}, {copyFromSamplePoint}");
        }

        public void AddVisitRecordVariableExclusionsFromVariableSuites(int visitRecordId, bool impliedVariable)
        {
            // Names no variable or suite, only the visit record and the impliedVariable flag, so
            // it works on the record as a whole.
            Database.ExecuteSql($"dbo.usp_VisitRecord_SetVariablesFromSuiteExclusion {visitRecordId}, {impliedVariable}");
        }

        public void AddVisitRecordVariableSuite(int visitRecordId, int variableSuiteId)
        {
            Database.ExecuteSql($"dbo.usp_VisitRecord_AddSuite {visitRecordId}, {variableSuiteId}");
        }

        public void AddVisitRecordVariableSuiteExclusion(int visitRecordId, int? samplePointId, int? qaqcSampleTypeId, int variableSuiteId, bool copyFromSamplePoint)
        {
            // Suite exclusions on a visit record reorder the ids the same way and coalesce nulls
            // to 0.
            Database.ExecuteSql($"dbo.usp_VisitRecord_AddSuiteExclusion {visitRecordId}, {samplePointId ?? 0}, {variableSuiteId}, {qaqcSampleTypeId ?? 0}, {copyFromSamplePoint}");
        }

        public void AddVisitRecordSampleTemplate(int visitRecordId, int sampleTemplateId, int order)
        {
            // Sample templates on a visit record are stored through the TestCost procedures. The
            // template id and order are forwarded unchanged.
            Database.ExecuteSql($"dbo.usp_VisitRecord_AddTestCost {visitRecordId}, {sampleTemplateId}, {order}");
        }

        public void AddVisitRecordSampleTemplateExclusion(int visitRecordId, int? samplePointId, int? qaqcSampleTypeId, int sampleTemplateId, bool copyFromSamplePoint)
        {
            // Template exclusions follow the shared exclusion layout: sample point (or 0),
            // template, QAQC type (or 0), copy flag.
            Database.ExecuteSql($"dbo.usp_VisitRecord_AddTestCostExclusion {visitRecordId}, {samplePointId ?? 0}, {sampleTemplateId}, {qaqcSampleTypeId ?? 0}, {copyFromSamplePoint}");
        }

        public void RemoveVisitRecordSite(int visitRecordId, int siteId)
        {
            Database.ExecuteSql($"dbo.usp_VisitRecord_RemoveSite {visitRecordId}, {siteId}");
        }

        public void RemoveVisitRecordVariable(int visitRecordId, int variableId)
        {
            Database.ExecuteSql($"dbo.usp_VisitRecord_RemoveVariable {visitRecordId}, {variableId}");
        }

        public void RemoveVisitRecordVariableExclusions(int visitRecordId)
        {
            // Takes only the visit record id and clears its whole variable exclusion list. No
            // method here removes a single exclusion, so changing one exclusion means clearing the
            // list and adding the rest back.
            Database.ExecuteSql($"dbo.usp_VisitRecord_ClearExclusionList {visitRecordId}");
        }

        public void RemoveVisitRecordVariableSuite(int visitRecordId, int variableSuiteId)
        {
            Database.ExecuteSql($"dbo.usp_VisitRecord_RemoveSuite {visitRecordId}, {variableSuiteId}");
        }

        public void RemoveVisitRecordVariableSuiteExclusions(int visitRecordId)
        {
            // Clears every suite exclusion for the visit record in one call.
            Database.ExecuteSql($"dbo.usp_VisitRecord_ClearSuiteExclusionList {visitRecordId}");
        }

        public void RemoveVisitRecordSampleTemplate(int visitRecordId, int sampleTemplateId)
        {
            Database.ExecuteSql($"dbo.usp_VisitRecord_RemoveTestCost {visitRecordId}, {sampleTemplateId}");
        }

        public void RemoveVisitRecordSampleTemplateExclusions(int visitRecordId)
        {
            // Clears every sample-template exclusion for the visit record through the
            // TestCost-named procedure.
            Database.ExecuteSql($"dbo.usp_VisitRecord_ClearTestCostExclusionList {visitRecordId}");
        }

        public void MovePlannedVisitDate(int monitoringScheduleId, DateTime newDate, DateTime oldDate, Enums.UpdateUserId userId)
        {
            // The procedure receives oldDate, then newDate, then the schedule id and user, while
            // the signature puts the schedule id first and newDate before oldDate. Both dates are
            // DateTime, so swapping them here would compile and move the visit the wrong way.
            Database.ExecuteSql($"dbo.usp_VisitRecord_MovePlannedDate {oldDate}, {newDate}, {monitoringScheduleId}, {(int)userId}");
        }

        public void RemoveMonitoringScheduleAlertAttachment(int monitoringScheduleId, int eventType, string code, Enums.UpdateUserId updateUserId)
        {
            // eventType is an int here, while the recipient methods take a byte. Both are sent as
            // parameters of their own C# type.
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_RemoveAttachment {monitoringScheduleId}, {eventType}, {code}, {(int)updateUserId}");
        }

        public void RemoveMonitoringScheduleAlertRecipient(int monitoringScheduleId, byte eventType, int contactId, Enums.UpdateUserId updateUserId)
        {
            // Same argument layout as AddMonitoringScheduleAlertRecipient, so an add can be undone
            // with identical values.
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_RemoveAlert {monitoringScheduleId}, {eventType}, {contactId}, {(int)updateUserId}");
        }

        public void RemoveVisitRecordDataSource(int visitRecordId, int dataSourceId)
        {
            Database.ExecuteSql($"dbo.usp_VisitRecord_RemoveSource {visitRecordId}, {dataSourceId}");
        }

        public void RemoveVisitRecordDataSourceFamily(int visitRecordId, int dataSourceFamilyId)
        {
            Database.ExecuteSql($"dbo.usp_VisitRecord_RemoveSourceFamily {visitRecordId}, {dataSourceFamilyId}");
        }

        public void RemoveMonitoringScheduleDataSource(int monitoringScheduleId, int dataSourceId, Enums.UpdateUserId updateUserId)
        {
            // Mirrors AddMonitoringScheduleDataSource, including the trailing user id.
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_RemoveSource {monitoringScheduleId}, {dataSourceId}, {(int)updateUserId}");
        }

        public void RemoveMonitoringScheduleDataSourceFamily(int monitoringScheduleId, int dataSourceFamilyId, Enums.UpdateUserId updateUserId)
        {
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_RemoveSourceFamily {monitoringScheduleId}, {dataSourceFamilyId}, {(int)updateUserId}");
        }

        public void RemoveMonitoringScheduleQAQC(int monitoringScheduleId, int sampleTypeId, Enums.UpdateUserId updateUserId)
        {
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_RemoveQAQC {monitoringScheduleId}, {sampleTypeId}, {(int)updateUserId}");
        }

        public void RemoveAllMonitoringScheduleSamplePoint(int monitoringScheduleId, Enums.UpdateUserId updateUserId)
        {
            // Removes every sample point from the schedule in one call. No method here removes a
            // single sample point.
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_RemoveAllSamplePoints {monitoringScheduleId}, {(int)updateUserId}");
        }

        public void RemoveMonitoringScheduleSamplePointGroup(int monitoringScheduleId, int samplePointGroupId, Enums.UpdateUserId updateUserId)
        {
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_RemoveSamplePointGroup {monitoringScheduleId}, {samplePointGroupId}, {(int)updateUserId}");
        }

        public void RemoveMonitoringScheduleSampleTemplate(int monitoringScheduleId, int sampleTemplateId, Enums.UpdateUserId updateUserId)
        {
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_RemoveSampleTemplate {monitoringScheduleId}, {sampleTemplateId}, {(int)updateUserId}");
        }

        public void RemoveMonitoringScheduleSampleTemplateExclusions(int monitoringScheduleId, Enums.UpdateUserId updateUserId)
        {
            // Clears all sample-template exclusions on the schedule at once, recording the user.
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_RemoveAllSampleTemplateExclusions {monitoringScheduleId}, {(int)updateUserId}");
        }

        public void RemoveMonitoringScheduleSampleTemplateInclusions(int monitoringScheduleId, Enums.UpdateUserId updateUserId)
        {
            // Clears all sample-template inclusions on the schedule, the counterpart of the
            // exclusion clear above.
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_RemoveAllSampleTemplateInclusions {monitoringScheduleId}, {(int)updateUserId}");
        }

        public void RemoveMonitoringScheduleSampleType(int monitoringScheduleId, int sampleTypeId, Enums.UpdateUserId updateUserId)
        {
            // Removes one sample type from the schedule by id. It is the reverse of
            // AddMonitoringScheduleSampleType and takes the same three arguments.
            Database.ExecuteSql($"dbo.usp_MonitoringSchedule_RemoveSampleType {monitoringScheduleId}, {sampleTypeId}, {(int)updateUserId}");
        }
    }
}
