/*
 * Runs read-only stored-procedure queries for monitoring schedules and visit records on this
 * context. Each method calls FromSqlRaw on a result-typed set and then ToList, so the procedure
 * executes at once and the caller gets an in-memory list rather than a deferred query. Most
 * methods pass plain values that EF Core binds to the placeholders @p0, @p1 and so on in the order
 * of the argument array. The two date-range listings and the thresholds query instead build named
 * SqlParameter objects through CreateSqlParameter and refer to them by name in the EXEC text. No
 * results are cached, so every call is a separate database round trip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.DAL.Results.MonitoringSchedules;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL
{
    public partial class DataDBContext : DbContext
    {
        /// <summary>
        /// Materializing with ToList matters for every method here: EF Core cannot compose further
        /// LINQ over an EXEC statement, so filtering or paging must happen on the returned list.
        /// </summary>
        public IEnumerable<MonitoringScheduleVariableSuiteExclusionResult> GetHierarchicalVariableSuiteExclusionForMonitoringSchedule(int monitoringScheduleId)
        {
            return MonitoringScheduleVariableSuiteExclusion.FromSqlRaw("dbo.usp_MonitoringSchedule_ListHierarchicalVariableSuiteExclusion @p0", monitoringScheduleId).ToList();
        }

        public IEnumerable<MonitoringScheduleVariableSuiteInclusionResult> GetHierarchicalVariableSuiteInclusionForMonitoringSchedule(int monitoringScheduleId)
        {
            return MonitoringScheduleVariableSuiteInclusion.FromSqlRaw("dbo.usp_MonitoringSchedule_ListHierarchicalVariableSuiteInclusion @p0", monitoringScheduleId).ToList();
        }

        /// <summary>
        /// Returns candidate parent schedules for the given schedule, folder and frequency
        /// settings.
        /// </summary>
        public IEnumerable<ParentMonitoringScheduleResult> GetPossibleParentMonitoringSchedules(int monitoringScheduleId, int monitoringScheduleFolderId, int frequency, int customFrequency, int customFrequencyUnit)
        {
            // Binding follows the order of the argument array, not the method signature. @p0
            // receives frequency, @p3 receives monitoringScheduleId and @p4 receives
            // monitoringScheduleFolderId, so reordering either list changes which procedure
            // parameter gets which value.
            return ParentMonitoringSchedule.FromSqlRaw("dbo.usp_MonitoringSchedule_ListPossibleParentSchedules @p0, @p1, @p2, @p3, @p4", frequency, customFrequency, customFrequencyUnit, monitoringScheduleId, monitoringScheduleFolderId).ToList();
        }

        public IEnumerable<MeasureLabExportResult> GetVisitRecordMeasureLabExport(int visitRecordId, int samplePointId)
        {
            return MeasureLabExport.FromSqlRaw("dbo.usp_VisitRecord_ListMeasuresForLabExport @p0, @p1", visitRecordId, samplePointId).ToList();
        }

        public VisitRecordMonitoringWindowResult GetVisitRecordMonitoringWindow(int visitRecordId)
        {
            // ToList runs before First because First cannot be composed over the procedure call.
            // First throws InvalidOperationException when the procedure returns no row, and any
            // rows after the first are discarded.
            return VisitRecordMonitoringWindow.FromSqlRaw("dbo.usp_VisitRecord_MaxSampleDelay @p0", visitRecordId).ToList().First();
        }

        public IEnumerable<MonitoringScheduleFolderResult> GetFoldersForMonitoringSchedule(int monitoringScheduleId)
        {
            return MonitoringScheduleFolder.FromSqlRaw("dbo.usp_MonitoringSchedule_ListMonitoringScheduleFolders @p0", monitoringScheduleId).ToList();
        }
        /// <summary>
        /// The nullable inputs reach the procedure through CreateSqlParameter with explicit SQL
        /// types, so the declared type is fixed even when a value is null.
        /// </summary>
        public IEnumerable<usp_Visit_thresholds_Result> usp_Visit_thresholds(int? plVisitRecordID, DateTime? dtDate, int? dataSourceId, string sCulture)
        {
            var visitRecordIdParam = CreateSqlParameter("plVisitRecordID", plVisitRecordID, System.Data.SqlDbType.Int);
            var dateParam = CreateSqlParameter("dtDate", dtDate, System.Data.SqlDbType.DateTime);
            // The SqlParameter name "plSourceID" comes from the placeholder in the EXEC text, not
            // from the C# argument name dataSourceId. Changing either one alone breaks the
            // binding.
            var dataSourceParam = CreateSqlParameter("plSourceID", dataSourceId, System.Data.SqlDbType.Int);
            var cultureParam = CreateSqlParameter("sCulture", sCulture, System.Data.SqlDbType.NVarChar);
            

            // Each @name here must match a name given to CreateSqlParameter above. The procedure
            // itself receives the values by their position in this EXEC list.
            return VisitThresholds.FromSqlRaw("dbo.usp_Visit_thresholds @plVisitRecordID, @dtDate, @plSourceID, @sCulture", visitRecordIdParam, dateParam, dataSourceParam, cultureParam).ToList();
        }

        /// <summary>
        /// Lists a schedule's visit records within a date window for the given user, role, groups
        /// and desktop user. The same nine inputs feed GetDeletedVisitRecordByDateRange, and both
        /// methods return VisitRecordByDateRangeResult.
        /// </summary>
        public IEnumerable<VisitRecordByDateRangeResult> GetVisitRecordByDateRange(
            int plMonitoringScheduleID, int dateFilterOption, DateTime pdtDateStart, DateTime pdtDateEnd,
             int? dataSourceId, Guid userId, string roleName, IEnumerable<Guid> userGroupIds, int desktopUserId)
        {
            var monitoringScheduleIdParam = CreateSqlParameter("plMonitoringScheduleID", plMonitoringScheduleID, System.Data.SqlDbType.Int);
            var dateStartParam = CreateSqlParameter("pdtDateStart", pdtDateStart, System.Data.SqlDbType.DateTime);
            var dateEndParam = CreateSqlParameter("pdtDateEnd", pdtDateEnd, System.Data.SqlDbType.DateTime);
            var dataSourceParam = CreateSqlParameter("plSourceID", dataSourceId, System.Data.SqlDbType.Int);
            var userIdParam = CreateSqlParameter("pUserID", userId, System.Data.SqlDbType.UniqueIdentifier);
            var roleNameParam = CreateSqlParameter("sRoleName", roleName, System.Data.SqlDbType.NVarChar);
            // The group ids are flattened into one comma-separated string of GUIDs in their
            // default hyphenated form, for example "aaaa…,bbbb…" for two groups. A null sequence
            // makes string.Join throw ArgumentNullException before any query runs.
            var userGroupIdsParam = CreateSqlParameter("sUserGroupIds", string.Join(",", userGroupIds), System.Data.SqlDbType.NVarChar);
            var desktopUserIdParam = CreateSqlParameter("plDesktopUserId", desktopUserId, System.Data.SqlDbType.Int);
            // dateFilterOption is the second method argument but goes last in the EXEC list, so
            // its position there must stay matched to the procedure's final parameter.
            var dateFilterOptionParam = CreateSqlParameter("plDateFilterOption", dateFilterOption, System.Data.SqlDbType.Int);

            // The parameter objects can be passed in any order, because the EXEC text references
            // them by name. Only the order of the names inside the SQL string decides what the
            // procedure receives.
            return VisitRecordByDateRange.FromSqlRaw("dbo.usp_VisitRecord_ListByDateRange @plMonitoringScheduleID, @pdtDateStart, @pdtDateEnd, @plSourceID, @pUserId, @sRoleName, @sUserGroupIds, @plDesktopUserId, @plDateFilterOption",
                monitoringScheduleIdParam, dateStartParam, dateEndParam, dataSourceParam,
                userIdParam, roleNameParam, userGroupIdsParam, desktopUserIdParam, dateFilterOptionParam).ToList();
        }

        /// <summary>
        /// Mirrors GetVisitRecordByDateRange but calls the deleted-records procedure. Because both
        /// methods map into the same result set type, the two procedures must return columns that
        /// fit VisitRecordByDateRangeResult.
        /// </summary>
        public IEnumerable<VisitRecordByDateRangeResult> GetDeletedVisitRecordByDateRange(
            int plMonitoringScheduleID, int dateFilterOption, DateTime pdtDateStart, DateTime pdtDateEnd,
             int? dataSourceId, Guid userId, string roleName, IEnumerable<Guid> userGroupIds, int desktopUserId)
        {

            var monitoringScheduleIdParam = CreateSqlParameter("plMonitoringScheduleID", plMonitoringScheduleID, System.Data.SqlDbType.Int);
            var dateStartParam = CreateSqlParameter("pdtDateStart", pdtDateStart, System.Data.SqlDbType.DateTime);
            var dateEndParam = CreateSqlParameter("pdtDateEnd", pdtDateEnd, System.Data.SqlDbType.DateTime);
            var dataSourceParam = CreateSqlParameter("plSourceID", dataSourceId, System.Data.SqlDbType.Int);
            var userIdParam = CreateSqlParameter("pUserID", userId, System.Data.SqlDbType.UniqueIdentifier);
            var roleNameParam = CreateSqlParameter("sRoleName", roleName, System.Data.SqlDbType.NVarChar);
            // Same comma-joined GUID list as the non-deleted listing, and the same
            // ArgumentNullException when userGroupIds is null.
            var userGroupIdsParam = CreateSqlParameter("sUserGroupIds", string.Join(",", userGroupIds), System.Data.SqlDbType.NVarChar);
            var desktopUserIdParam = CreateSqlParameter("plDesktopUserId", desktopUserId, System.Data.SqlDbType.Int);
            var dateFilterOptionParam = CreateSqlParameter("plDateFilterOption", dateFilterOption, System.Data.SqlDbType.Int);

            return VisitRecordByDateRange.FromSqlRaw("dbo.usp_VisitRecord_ListDeletedByDateRange @plMonitoringScheduleID, @pdtDateStart, @pdtDateEnd, @plSourceID, @pUserId, @sRoleName, @sUserGroupIds, @plDesktopUserId, @plDateFilterOption",
                monitoringScheduleIdParam, dateStartParam, dateEndParam, dataSourceParam,
                userIdParam, roleNameParam, userGroupIdsParam, desktopUserIdParam, dateFilterOptionParam).ToList();
        }

        public IEnumerable<MonitoringScheduleSiteResult> GetSitesForMonitoringSchedule(int monitoringScheduleId)
        {
            return MonitoringScheduleSite.FromSqlRaw("dbo.usp_MonitoringSchedule_ListSite @p0", monitoringScheduleId).ToList();
        }
        
        public IEnumerable<MonitoringScheduleContactResult> GetMonitoringScheduleContacts(int monitoringScheduleId)
        {
           return MonitoringScheduleContact.FromSqlRaw("dbo.usp_MonitoringSchedule_ListResponsibilities @p0", monitoringScheduleId).ToList();
        }

        public IEnumerable<HierarchicalItemResult> GetHierarchicalContactsForMonitoringSchedule(int monitoringScheduleId, string cultureCode)
        {
            return HierarchicalItem.FromSqlRaw("dbo.usp_MonitoringSchedule_ListHierarchicalContact @p0, @p1", monitoringScheduleId, cultureCode).ToList();
            
        }

        public VisitRecordResult GetVisitRecord(int visitRecordId)
        {
            // FirstOrDefault returns null when no visit record matches, so callers must handle a
            // missing record; extra rows are ignored.
            return VisitRecord.FromSqlRaw("dbo.usp_VisitRecord_Load @p0", visitRecordId).ToList().FirstOrDefault();
        }

        public IEnumerable<VisitRecordPredictionResult> GetVisitRecordPredictions(int monitoringScheduleId, DateTime fromDate, DateTime toDate)
        {
            // The date range goes to the procedure as @p1 and @p2 exactly as given. How the bounds
            // are treated is decided inside the procedure.
            return VisitRecordPrediction.FromSqlRaw("dbo.usp_MonitoringSchedule_PredictedVisits @p0, @p1, @p2", monitoringScheduleId, fromDate, toDate).ToList();
        }

        public IEnumerable<VisitRecordPredictionResult> GetVisitRecordPredictionsByMode(int mode, int monitoringScheduleId, DateTime fromDate, DateTime toDate)
        {
            // mode comes first in the signature but is sent last as @p3, after the schedule id and
            // both dates.
            return VisitRecordPrediction.FromSqlRaw("dbo.usp_MonitoringSchedule_PredictedVisitsByMode @p0, @p1, @p2, @p3", monitoringScheduleId, fromDate, toDate, mode).ToList();
        }


        public IEnumerable<VisitRecordAlertAttachmentResult> GetVisitRecordAlertAttachments(int visitId)
        {
            return VisitRecordAlertAttachment.FromSqlRaw("dbo.usp_VisitRecord_ListAttachments @p0", visitId).ToList();
        }

        public IEnumerable<VisitRecordAlertRecipientResult> GetVisitRecordAlertRecipients(int visitId)
        {
            return VisitRecordAlertRecipient.FromSqlRaw("dbo.usp_VisitRecord_EmailGridList @p0", visitId).ToList();
        }

        public IEnumerable<VisitRecordContactResult> GetVisitRecordContacts(int visitRecordId)
        {
            return VisitRecordContact.FromSqlRaw("dbo.usp_VisitRecord_ListResponsibilities @p0", visitRecordId).ToList();
        }

        public IEnumerable<VisitRecordSamplePointGroupResult> GetVisitRecordSamplePointGroups(int visitRecordId)
        {
            return VisitRecordSamplePointGroup.FromSqlRaw("dbo.usp_VisitRecord_ListGroup @p0", visitRecordId).ToList();
        }

        public IEnumerable<VisitRecordSamplePointResult> GetVisitRecordSamplePoints(int visitRecordId)
        {
            // The second procedure argument is the literal 0 in the SQL text, so callers cannot
            // change it; only visitRecordId is parameterized.
            return VisitRecordSamplePoint.FromSqlRaw("dbo.usp_VisitRecord_ListSamplePoint @p0, 0", visitRecordId).ToList();
        }

        public IEnumerable<VisitRecordSamplePointStatusResult> GetVisitRecordSamplePointStatus(int visitRecordId)
        {
            return VisitRecordSamplePointStatus.FromSqlRaw("dbo.usp_VisitRecord_ListSamplePointStatus @p0", visitRecordId).ToList();
        }

        public IEnumerable<VisitRecordSampleTypeResult> GetVisitRecordSampleTypes(int visitRecordId, string culture, bool includeAssigned, bool includeQAQC, bool includeExpectAll)
        {
            return VisitRecordSampleType.FromSqlRaw("dbo.usp_VisitRecord_ListSampleType @p0, @p1, @p2, @p3, @p4", visitRecordId, culture, includeAssigned, includeQAQC, includeExpectAll).ToList();
        }

        public IEnumerable<VisitRecordSampleTemplateResult> GetVisitRecordSampleTemplates(int visitRecordId, bool includeInvalidSampleTemplates)
        {
            // includeInvalidSampleTemplates is the only filter passed; it goes to the procedure as
            // @p1.
            return VisitRecordSampleTemplate.FromSqlRaw("dbo.usp_VisitRecord_ListTestCost @p0, @p1", visitRecordId, includeInvalidSampleTemplates).ToList();
        }

        public IEnumerable<VisitRecordSampleTemplateExclusionResult> GetVisitRecordSampleTemplateExclusions(int visitRecordId)
        {
            return VisitRecordSampleTemplateExclusion.FromSqlRaw("dbo.usp_VisitRecord_TestCostExclusionList @p0", visitRecordId).ToList();
        }

        public IEnumerable<VisitRecordVariableResult> GetVisitRecordVariables(int visitRecordId)
        {
            return VisitRecordVariable.FromSqlRaw("dbo.usp_VisitRecord_ListVariable @p0", visitRecordId).ToList();
        }

        public IEnumerable<VisitRecordVariableExclusionResult> GetVisitRecordVariableExclusions(int visitRecordId, bool skipImplied)
        {
            // skipImplied is forwarded as @p1, so which exclusions count as implied is decided by
            // the procedure.
            return VisitRecordVariableExclusion.FromSqlRaw("dbo.usp_VisitRecord_ExclusionList @p0, @p1", visitRecordId, skipImplied).ToList();
        }

        public IEnumerable<VisitRecordVariableSuiteResult> GetVisitRecordVariableSuites(int visitRecordId)
        {
            return VisitRecordVariableSuite.FromSqlRaw("dbo.usp_VisitRecord_ListSuite @p0", visitRecordId).ToList();
        }

        public IEnumerable<VisitRecordVariableSuiteExclusionResult> GetVisitRecordVariableSuiteExclusions(int visitRecordId)
        {
            return VisitRecordVariableSuiteExclusion.FromSqlRaw("dbo.usp_VisitRecord_SuiteExclusionList @p0", visitRecordId).ToList();
        }

        public IEnumerable<VisitRecordSitesResult> GetVisitRecordSites(int visitRecordId)
        {
            return VisitRecordSites.FromSqlRaw("dbo.usp_VisitRecord_ListSite @p0", visitRecordId).ToList();
        }

        /// <summary>
        /// Returns deleted schedules visible to the caller, based on the same identity inputs as
        /// the visit-record date-range listings.
        /// </summary>
        public IEnumerable<MonitoringScheduleResult> GetDeletedMonitoringSchedules(Guid userId, string roleName, IEnumerable<Guid> userGroupIds, int desktopUserId)
        {
            // Unlike the date-range listings, this call passes the identity values positionally,
            // so the comma-joined group string lands in @p2. A null userGroupIds throws in
            // string.Join before the query runs.
            return MonitoringSchedule.FromSqlRaw("dbo.usp_MonitoringSchedule_ListDeletedForUser @p0, @p1, @p2, @p3", userId, roleName, string.Join(",", userGroupIds), desktopUserId).ToList();
        }
    }
}
