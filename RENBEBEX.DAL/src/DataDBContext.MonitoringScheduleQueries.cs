using RENBEBEX.DAL.Results.MonitoringSchedules;
using RENBEBEX.DAL.Results.Objects;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENBEBEX.DAL
{
    //--- monitoring schedule stored procedures ---

    public partial class DataDBContext : DbContext
    {
        /// <summary>
        /// Gets sample template inclusions for a monitoring schedule.
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule identifier.</param>
        /// <returns>
        /// A list of  for each sample template folder item which are determined to be preselected.
        /// </returns>
        public IEnumerable<MonitoringScheduleSampleTemplateInclusionResult> GetHierarchicalSampleTemplateInclusionForMonitoringSchedule(int monitoringScheduleId)
        {
            // GetMonitoringScheduleSampleTemplateInclusions maps a different procedure through
            // this same set. Both procedures must return columns compatible with
            // MonitoringScheduleSampleTemplateInclusionResult.
            return MonitoringScheduleSampleTemplateInclusion.FromSqlRaw("dbo.usp_MonitoringSchedule_ListHierarchicalSampleTemplateInclusion @p0", monitoringScheduleId).ToList();
        }

        /// <summary>
        /// Gets sample template exclusions for a monitoring schedule which are not already determined as preselected.
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule identifier.</param>
        /// <returns>A list of <see cref="MonitoringScheduleSampleTemplateExclusionResult" /> for each sample template folder item
        /// which is determined to be unselected and can selected by the user</returns>
        public IEnumerable<MonitoringScheduleSampleTemplateExclusionResult> GetHierarchicalSampleTemplateExclusionForMonitoringSchedule(int monitoringScheduleId)
        {
            // GetMonitoringScheduleSampleTemplateExclusions maps a different procedure through
            // this same set. Both procedures must return columns compatible with
            // MonitoringScheduleSampleTemplateExclusionResult.
            return MonitoringScheduleSampleTemplateExclusion.FromSqlRaw("dbo.usp_MonitoringSchedule_ListHierarchicalSampleTemplateExclusion @p0", monitoringScheduleId).ToList();
        }

        /// <summary>
        /// Gets the sample templates for a monitoring schedule.
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule identifier.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>A list of <see cref="HierarchicalSampleTemplateResult" /> for each sample template folder item which is determined to be available for
        /// selection for the monitoring schedule.  This contains any sample templates preselected, included and excluded as well.</returns>
        public IEnumerable<HierarchicalSampleTemplateResult> GetHierarchicalSampleTemplatesForMonitoringSchedule(int monitoringScheduleId, string culture)
        {
            // Values go to the procedure as parameters @p0 and @p1 rather than being spliced into
            // the SQL text. The argument order must match the placeholder order. ToList runs the
            // query immediately and buffers every row, so the caller receives a materialized list
            // rather than a deferred query.
            return HierarchicalSampleTemplate.FromSqlRaw("dbo.usp_MonitoringSchedule_ListHierarchicalSampleTemplate @p0, @p1", monitoringScheduleId, culture).ToList();
        }

        /// <summary>
        /// Gets sample types for a monitoring schedule.
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule identifier.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>A list of <see cref="HierarchicalItemResult" /> for each hierarchical sample types available for
        /// selection for the monitoring schedule</returns>
        public IEnumerable<HierarchicalItemResult> GetHierarchicalSampleTypesForMonitoringSchedule(int monitoringScheduleId, string culture)
        {
            // This shares the HierarchicalItem set with the site, variable and suite queries. Each
            // of those procedures must return columns matching the same entity shape, or
            // materialization fails for that query.
            return HierarchicalItem.FromSqlRaw("dbo.usp_MonitoringSchedule_ListHierarchicalSampleType @p0, @p1", monitoringScheduleId, culture).ToList();
        }

        /// <summary>
        /// Gets sites for a monitoring schedule.
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule identifier.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>A list of <see cref="HierarchicalItemResult" /> for each hierarchical site available for
        /// selection for the monitoring schedule</returns>
        public IEnumerable<HierarchicalItemResult> GetHierarchicalSitesForMonitoringSchedule(int monitoringScheduleId, string culture)
        {
            // This uses the same HierarchicalItem mapping as the sample type, variable and suite
            // queries, so the procedure's result columns must fit that shape.
            return HierarchicalItem.FromSqlRaw("dbo.usp_MonitoringSchedule_ListHierarchicalSite @p0, @p1", monitoringScheduleId, culture).ToList();
        }

        /// <summary>
        /// Gets variables for a monitoring schedule.
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule identifier.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>A list of <see cref="HierarchicalItemResult" /> for each variable suite/variable available for
        /// selection for the monitoring schedule</returns>
        public IEnumerable<HierarchicalItemResult> GetHierarchicalVariablesForMonitoringSchedule(int monitoringScheduleId, string culture)
        {
            // This uses the same HierarchicalItem mapping as the sample type, site and suite
            // queries, so the procedure's result columns must fit that shape.
            return HierarchicalItem.FromSqlRaw("dbo.usp_MonitoringSchedule_ListHierarchicalVariable @p0, @p1", monitoringScheduleId, culture).ToList();
        }

        /// <summary>
        /// Gets variable exclusions for a monitoring schedule which are not already determined as preselected.
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule identifier.</param>
        /// <returns>
        /// A list of <see cref="MonitoringScheduleVariableExclusionResult" /> for the variables which can be selected by the user
        /// </returns>
        public IEnumerable<MonitoringScheduleVariableExclusionResult> GetHierarchicalVariableExclusionForMonitoringSchedule(int monitoringScheduleId)
        {
            // GetMonitoringScheduleVariableExclusions reads through this same set with an extra
            // skipImplied argument. Both procedures must produce the same result shape.
            return MonitoringScheduleVariableExclusion.FromSqlRaw("dbo.usp_MonitoringSchedule_ListHierarchicalVariableExclusion @p0", monitoringScheduleId).ToList();
        }

        /// <summary>
        /// Gets variable inclusions for a monitoring schedule.
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule identifier.</param>
        /// <returns>A list of <see cref="MonitoringScheduleVariableInclusionResult" /> for a for each variable which
        /// are determined to be preselected</returns>
        public IEnumerable<MonitoringScheduleVariableInclusionResult> GetHierarchicalVariableInclusionForMonitoringSchedule(int monitoringScheduleId)
        {
            // GetMonitoringScheduleVariableInclusions reads through this same set with an extra
            // skipImplied argument. Both procedures must produce the same result shape.
            return MonitoringScheduleVariableInclusion.FromSqlRaw("dbo.usp_MonitoringSchedule_ListHierarchicalVariableInclusion @p0", monitoringScheduleId).ToList();
        }

        /// <summary>
        /// Gets variable suites for a monitoring schedule.
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule identifier.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>A list of <see cref="HierarchicalItemResult" /> for variable suites available for
        /// selection for the monitoring schedule</returns>
        public IEnumerable<HierarchicalItemResult> GetHierarchicalVariableSuitesForMonitoringSchedule(int monitoringScheduleId, string culture)
        {
            // This uses the same HierarchicalItem mapping as the sample type, site and variable
            // queries, so the procedure's result columns must fit that shape.
            return HierarchicalItem.FromSqlRaw("dbo.usp_MonitoringSchedule_ListHierarchicalSuite @p0, @p1", monitoringScheduleId, culture).ToList();
        }

        /// <summary>
        /// Gets the monitoring schedule hierarchy.
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule identifier.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>A list of  for find the parents down to the last parent monitoring schedule</returns>
        public IEnumerable<MonitoringScheduleHierarchyResult> GetMonitoringScheduleHierarchy(int monitoringScheduleId, string culture)
        {
            // ToList runs the procedure now and buffers all rows. Enumerating the returned
            // sequence again does not query the database.
            return MonitoringScheduleHierarchy.FromSqlRaw("dbo.usp_MonitoringSchedule_ListHierarchy @p0, @p1", monitoringScheduleId, culture).ToList();
        }

        /// <summary>
        /// Gets alert attachments for a monitoring schedule.
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule identifier.</param>
        /// <returns>A list of <see cref="MonitoringScheduleAlertAttachmentResult" /> for each
        /// attachment on the monitoring schedule alert</returns>
        public IEnumerable<MonitoringScheduleAlertAttachmentResult> GetMonitoringScheduleAlertAttachments(int monitoringScheduleId)
        {
            return MonitoringScheduleAlertAttachment.FromSqlRaw("dbo.usp_MonitoringSchedule_ListAttachments @p0", monitoringScheduleId).ToList();
        }

        /// <summary>
        /// Gets alert recipients for a monitoring schedule.
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule identifier.</param>
        /// <returns>A list of <see cref="MonitoringScheduleAlertRecipientResult" /> for alert recipients</returns>
        public IEnumerable<MonitoringScheduleAlertRecipientResult> GetMonitoringScheduleAlertRecipients(int monitoringScheduleId)
        {
            return MonitoringScheduleAlertRecipient.FromSqlRaw("dbo.usp_MonitoringSchedule_EmailGridList @p0", monitoringScheduleId).ToList();
        }

        /// <summary>
        /// Gets the associations of a monitoring schedule.
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule identifier.</param>
        /// <returns>A list of <see cref="ListAssociationsResult" /> for each association of the monitoring schedule</returns>
        public IEnumerable<ListAssociationsResult> GetMonitoringSchedulesAssociations(int monitoringScheduleId)
        {
            return ListAssociations.FromSqlRaw("dbo.usp_MonitoringSchedule_ListAssociations @p0", monitoringScheduleId).ToList();
        }

        /// <summary>
        /// Gets possible parent monitoring schedules for rollups.  Used to determine dependencies and prevent recursive loops
        /// </summary>
        /// <param name="culture">The culture.</param>
        /// <returns>A list of <see cref="ParentMonitoringScheduleResult" /> for The MS and its parents</returns>
        public IEnumerable<ParentMonitoringScheduleResult> GetMonitoringScheduleHierarchyItemsInDifferentFolders(string culture)
        {
            // Unlike the other queries here, this one takes no schedule identifier, so the
            // procedure returns rows for all schedules, filtered only by culture.
            return ParentMonitoringSchedule.FromSqlRaw("dbo.usp_MonitoringSchedule_ListHierarchicalMonitoringSchedulesInDifferentFolders @p0", culture).ToList();
        }

        /// <summary>
        /// Gets the first parent monitoring schedule for a monitoring schedule.
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule identifier.</param>
        /// <param name="culture">The culture.</param>
        /// <returns>A single <see cref="MonitoringScheduleResult" /> for the first parent monitoring schedule</returns>
        public MonitoringScheduleResult GetMonitoringScheduleFirstParent(int monitoringScheduleId, string culture)
        {
            // ToList must come before FirstOrDefault. EF Core cannot compose further SQL over a
            // stored procedure call, so applying FirstOrDefault to the query would try to wrap the
            // EXEC and fail. Only the first row is kept, and null is returned when the procedure
            // yields no rows.
            return MonitoringSchedule.FromSqlRaw("dbo.usp_MonitoringSchedule_LoadFirstParent @p0, @p1", monitoringScheduleId, culture).ToList().FirstOrDefault();
        }

        /// <summary>
        /// Get measures for lab export.
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule identifier.</param>
        /// <param name="samplePointId">The sample point identifier.</param>
        /// <returns>A list of <see cref="MeasureLabExportResult" /> for measures for each lab report export to shapefile or flatfile</returns>
        public IEnumerable<MeasureLabExportResult> GetMonitoringScheduleMeasuresForLabExport(int monitoringScheduleId, int samplePointId)
        {
            // The schedule and sample point identifiers bind by position to @p0 and @p1. Reversing
            // them would query a different pair without any error.
            return MeasureLabExport.FromSqlRaw("dbo.usp_MonitoringSchedule_ListMeasuresForLabExport @p0, @p1", monitoringScheduleId, samplePointId).ToList();
        }

        /// <summary>
        /// Gets monitoring schedules which are accessible to the given user and match the given view mode
        /// </summary>
        /// <param name="mode"><see cref="eViewMode"/> indicating the appropriate view .</param>
        /// <param name="dataSourceId">The data source identifier.</param>
        /// <param name="userId">The user identifier.</param>
        /// <param name="roleName">Name of the access control role.</param>
        /// <param name="userGroupIds">A comma separated list of worgroup identifiers which the user belongs to.</param>
        /// <param name="desktopUserId">The desktop user identifier.</param>
        /// <returns>A list of <see cref="MonitoringScheduleModeResult" /> for each monitoring schedule.   These meet the appropriate criteria.</returns>
        public IEnumerable<MonitoringScheduleModeResult> GetMonitoringSchedulesByMode(int mode, int dataSourceId, Guid userId, string roleName, IEnumerable<Guid> userGroupIds, int desktopUserId)
        {
            // The group identifiers are flattened into one comma-separated string because the
            // stored procedure takes a single text parameter, not a table. Each Guid uses its
            // default hyphenated format, so two groups become "{g1},{g2}" with no spaces or
            // braces. An empty sequence yields an empty string, and a null sequence throws before
            // any SQL runs. Arguments bind by position to @p0 through @p5, so reordering them
            // silently feeds values to the wrong procedure parameters.
            return MonitoringScheduleMode.FromSqlRaw("dbo.usp_MonitoringSchedule_ListByMode @p0, @p1, @p2, @p3, @p4, @p5", mode, dataSourceId, userId, roleName, string.Join(",", userGroupIds), desktopUserId).ToList();
        }

        /// <summary>
        /// Gets the immediate monitoring schedules for the given monitoring schedule folder.   
        /// </summary>
        /// <param name="folderId">The folder identifier.</param>
        /// <returns>A list of <see cref="MonitoringScheduleForFolderResult" /> for each monitoring schedule within the monitoring schedule folder</returns>
        public IEnumerable<MonitoringScheduleForFolderResult> GetMonitoringSchedulesForFolder(int folderId)
        {
            // The folder identifier is the only parameter. The result holds whatever the procedure
            // returns for that folder.
            return MonitoringScheduleForFolder.FromSqlRaw("dbo.usp_MonitoringScheduleFolder_ListMonitoringSchedules @p0", folderId).ToList();
        }

        /// <summary>
        /// Gets the sample pont groups associated with the monitoring schedule.
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule identifier.</param>
        /// <returns>A list of <see cref="MonitoringScheduleSamplePointGroupResult" /> for each sample point group</returns>
        public IEnumerable<MonitoringScheduleSamplePointGroupResult> GetMonitoringScheduleSamplePointGroups(int monitoringScheduleId)
        {
            return MonitoringScheduleSamplePointGroup.FromSqlRaw("dbo.usp_MonitoringSchedule_ListGroup @p0", monitoringScheduleId).ToList();
        }

        /// <summary>
        /// Gets the blank methods for the monitoring schedule.
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule identifier.</param>
        /// <returns>A list of <see cref="QAQCSampleTypeResult" /> for each qa/qc blank  method</returns>
        public IEnumerable<QAQCSampleTypeResult> GetMonitoringScheduleQAQCBlankSampleTypes(int monitoringScheduleId)
        {
            // This and the replicate query call the same procedure and differ only in the two
            // flags. Here @p1 is true and @p2 is false to select blank methods. Swapping the
            // values or their order returns the replicate set instead.
            return QAQCSampleType.FromSqlRaw("dbo.usp_MonitoringSchedule_ListQAQC @p0, @p1, @p2", monitoringScheduleId, true, false).ToList();
        }

        /// <summary>
        /// Gets the replicate methods for the monitoring schedule.
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule identifier.</param>
        /// <returns>A list of <see cref="QAQCSampleTypeResult" /> for each qa/qc replicate method</returns>
        public IEnumerable<QAQCSampleTypeResult> GetMonitoringScheduleQAQCReplicateSampleTypes(int monitoringScheduleId)
        {
            // This mirrors the blank query with the flags reversed: @p1 is false and @p2 is true
            // to select replicate methods.
            return QAQCSampleType.FromSqlRaw("dbo.usp_MonitoringSchedule_ListQAQC @p0, @p1, @p2", monitoringScheduleId, false, true).ToList();
        }

        /// <summary>
        /// Gets the audit history for a monitoring schedule.
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule identifier.</param>
        /// <returns>A list of <see cref="AuditHistoryResult" /> for each audited event for the monitoring schedule</returns>
        public IEnumerable<AuditHistoryResult> GetMonitoringScheduleAuditHistory(int monitoringScheduleId)
        {
            return AuditHistory.FromSqlRaw("dbo.usp_MonitoringSchedule_ListHistoryAudit @p0", monitoringScheduleId).ToList();
        }

        /// <summary>
        /// Gets the sample points for monitoring schedule.
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule identifier.</param>
        /// <returns>A list of <see cref="MonitoringScheduleSamplePointResult" /> for each sample point on the monitoring schedule</returns>
        public IEnumerable<MonitoringScheduleSamplePointResult> GetMonitoringScheduleSamplePoints(int monitoringScheduleId)
        {
            // Only the schedule identifier is a bound parameter. The second procedure argument is
            // the literal 0 written into the SQL text, so every call sends the same value for it.
            return MonitoringScheduleSamplePoint.FromSqlRaw("dbo.usp_MonitoringSchedule_ListSamplePoint @p0, 0", monitoringScheduleId).ToList();
        }

        /// <summary>
        /// Get the sample point statuses for the monitoring schedule
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule identifier.</param>
        /// <returns>A list of <see cref="MonitoringScheduleSamplePointStatusResult" /> for each sample point and status</returns>
        public IEnumerable<MonitoringScheduleSamplePointStatusResult> GetMonitoringScheduleSamplePointStatus(int monitoringScheduleId)
        {
            return MonitoringScheduleSamplePointStatus.FromSqlRaw("dbo.usp_MonitoringSchedule_ListSamplePointStatus @p0", monitoringScheduleId).ToList();
        }

        /// <summary>
        /// Gets the sample templates for a monitoring schedule
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule identifier.</param>
        /// <param name="includeInvalidSampleTemplates">if set to <c>true</c> [include invalid sample templates].</param>
        /// <returns>A list of <see cref="MonitoringScheduleSampleTemplateResult" /> for the sample templates on the monitoring schedule</returns>
        public IEnumerable<MonitoringScheduleSampleTemplateResult> GetMonitoringScheduleSampleTemplates(int monitoringScheduleId, bool includeInvalidSampleTemplates)
        {
            // includeInvalidSampleTemplates is sent as @p1, so the procedure decides which
            // templates count as invalid.
            return MonitoringScheduleSampleTemplate.FromSqlRaw("dbo.usp_MonitoringSchedule_ListTestCost @p0, @p1", monitoringScheduleId, includeInvalidSampleTemplates).ToList();
        }

        /// <summary>
        /// Gets the sample template exclusions associated with the monitoring schedule.
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule identifier.</param>
        /// <returns>A list of <see cref="MonitoringScheduleSampleTemplateExclusionResult" /> for the sample template exclusions on the monitoring schedule</returns>
        public IEnumerable<MonitoringScheduleSampleTemplateExclusionResult> GetMonitoringScheduleSampleTemplateExclusions(int monitoringScheduleId)
        {
            // This shares its set with the hierarchical exclusion query, so this procedure's
            // columns must match the same result type.
            return MonitoringScheduleSampleTemplateExclusion.FromSqlRaw("dbo.usp_MonitoringSchedule_TestCostExclusionList @p0", monitoringScheduleId).ToList();
        }

        /// <summary>
        /// Gets the sample template inclusions for a monitoring schedule.
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule identifier.</param>
        /// <returns>A list of <see cref="MonitoringScheduleSampleTemplateInclusionResult" /> for the sample templates included on the monitoring schedule</returns>
        public IEnumerable<MonitoringScheduleSampleTemplateInclusionResult> GetMonitoringScheduleSampleTemplateInclusions(int monitoringScheduleId)
        {
            // This shares its set with the hierarchical inclusion query, so this procedure's
            // columns must match the same result type.
            return MonitoringScheduleSampleTemplateInclusion.FromSqlRaw("dbo.usp_MonitoringSchedule_TestCostInclusionList @p0", monitoringScheduleId).ToList();
        }

        /// <summary>
        /// Gets the sample templates unselected for a monitoring schedule
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule identifier.</param>
        /// <returns>A list of <see cref="MonitoringScheduleSampleTemplateUnselectedResult" /> for each sample template which is not selected on the monitoring schedule</returns>
        public IEnumerable<MonitoringScheduleSampleTemplateUnselectedResult> GetMonitoringScheduleSampleTemplatesUnselected(int monitoringScheduleId)
        {
            return MonitoringScheduleSampleTemplateUnselected.FromSqlRaw("dbo.usp_MonitoringSchedule_ListTestCostUnselected @p0", monitoringScheduleId).ToList();
        }


        /// <summary>
        /// Gets the sample types for a monitoring schedule.
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule identifier.</param>
        /// <returns>A list of <see cref="MonitoringScheduleSampleTypeResult" /> for the sample types on the monitoring schedule</returns>
        public IEnumerable<MonitoringScheduleSampleTypeResult> GetMonitoringScheduleSampleTypes(int monitoringScheduleId)
        {
            return MonitoringScheduleSampleType.FromSqlRaw("dbo.usp_MonitoringSchedule_ListSampleType @p0", monitoringScheduleId).ToList();
        }

        /// <summary>
        /// Gets the sample types unselected for the monitoring schedule.
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule identifier.</param>
        /// <returns>A list of <see cref="MonitoringScheduleSampleTypeUnselectedResult" /> for each sample type not selected for the monitoring schedule</returns>
        public IEnumerable<MonitoringScheduleSampleTypeUnselectedResult> GetMonitoringScheduleSampleTypesUnselected(int monitoringScheduleId)
        {
            return MonitoringScheduleSampleTypeUnselected.FromSqlRaw("dbo.usp_MonitoringSchedule_ListSampleTypeUnselected @p0", monitoringScheduleId).ToList();
        }

        /// <summary>
        /// Gets the variables for a monitoring schedule.
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule identifier.</param>
        /// <returns>A list of <see cref="MonitoringScheduleVariableResult" /> for each variable on the monitoring schedule</returns>
        public IEnumerable<MonitoringScheduleVariableResult> GetMonitoringScheduleVariables(int monitoringScheduleId)
        {
            return MonitoringScheduleVariable.FromSqlRaw("dbo.usp_MonitoringSchedule_ListVariable @p0", monitoringScheduleId).ToList();
        }

        /// <summary>
        /// Gets the variable exclusions.
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule identifier.</param>
        /// <param name="skipImplied">if set to <c>true</c> [skip implied].</param>
        /// <returns>A list of <see cref="MonitoringScheduleVariableExclusionResult" /> for each variable excluded on the monitoring schedule</returns>
        public IEnumerable<MonitoringScheduleVariableExclusionResult> GetMonitoringScheduleVariableExclusions(int monitoringScheduleId, bool skipImplied)
        {
            // skipImplied is passed as @p1 and bound as a bit parameter. This shares its set with
            // the hierarchical variable exclusion query, so its columns must match that shape.
            return MonitoringScheduleVariableExclusion.FromSqlRaw("dbo.usp_MonitoringSchedule_ExclusionList @p0, @p1", monitoringScheduleId, skipImplied).ToList();
        }


        /// <summary>
        /// Gets the variable inclusions for a monitoring schedule.
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule identifier.</param>
        /// <param name="skipImplied">if set to <c>true</c> [skip implied].</param>
        /// <returns>A list of <see cref="MonitoringScheduleVariableInclusionResult" /> for each variable included on the monitoring schedule</returns>
        public IEnumerable<MonitoringScheduleVariableInclusionResult> GetMonitoringScheduleVariableInclusions(int monitoringScheduleId, bool skipImplied)
        {
            // skipImplied is passed as @p1. This shares its set with the hierarchical variable
            // inclusion query, so its columns must match that shape.
            return MonitoringScheduleVariableInclusion.FromSqlRaw("dbo.usp_MonitoringSchedule_InclusionList @p0, @p1", monitoringScheduleId, skipImplied).ToList();
        }

        /// <summary>
        /// Gets the variable suites for a monitoring schedule.
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule identifier.</param>
        /// <returns>A list of <see cref="MonitoringScheduleVariableSuiteResult" /> for each variable suite on the monitoring schedule</returns>
        public IEnumerable<MonitoringScheduleVariableSuiteResult> GetMonitoringScheduleVariableSuites(int monitoringScheduleId)
        {
            return MonitoringScheduleVariableSuite.FromSqlRaw("dbo.usp_MonitoringSchedule_ListSuite @p0", monitoringScheduleId).ToList();
        }

        /// <summary>
        /// Gets the variable suite exclusions for a monitoring schedule.
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule identifier.</param>
        /// <returns>A list of <see cref="MonitoringScheduleVariableSuiteExclusionResult" /> for each variable suite excluded on the monitoring schedule</returns>
        public IEnumerable<MonitoringScheduleVariableSuiteExclusionResult> GetMonitoringScheduleVariableSuiteExclusions(int monitoringScheduleId)
        {
            return MonitoringScheduleVariableSuiteExclusion.FromSqlRaw("dbo.usp_MonitoringSchedule_SuiteExclusionList @p0", monitoringScheduleId).ToList();
        }

        /// <summary>
        ///  Gets the variable suite inclusions for a monitoring schedule.
        /// </summary>
        /// <param name="monitoringScheduleId">The monitoring schedule identifier.</param>
        /// <returns>A list of <see cref="MonitoringScheduleVariableSuiteInclusionResult" /> for each variable suite included on the monitoring schedule</returns>
        public IEnumerable<MonitoringScheduleVariableSuiteInclusionResult> GetMonitoringScheduleVariableSuiteInclusions(int monitoringScheduleId)
        {
            return MonitoringScheduleVariableSuiteInclusion.FromSqlRaw("dbo.usp_MonitoringSchedule_SuiteInclusionList @p0", monitoringScheduleId).ToList();
        }


    }
}
