/*
 * Exposes SQL Server stored procedures as methods on the EF Core context. Most of them list visit
 * records, monitoring schedules, their sources, documents and folders, and one adds a schedule
 * attachment. Each reading method builds its arguments, passes a call string to FromSqlRaw on one
 * of the context's result sets, and loads the rows with ToList before returning. Arguments reach
 * the procedure in one of two ways. Some methods build named parameters with CreateSqlParameter
 * and reference them by name in the call string. Others pass raw values, which EF Core wraps as
 * parameters @p0, @p1 and so on, in the order the values are given. The methods share no state
 * beyond the context and its connection.
 */
using System.Data;
using RENBEBEX.DAL.Enums;
using RENBEBEX.DAL.Results.MonitoringSchedules;
using RENBEBEX.DAL.Results.Options;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL;

public partial class DataDBContext
{
    /// <summary>
    /// Runs usp_VisitRecord_ListSampleType for one visit record and returns the rows already loaded
    /// into a list. The three nullable flags go to the procedure as bit values, alongside the
    /// record id and the culture string.
    /// </summary>
    public IEnumerable<usp_VisitRecord_ListSampleType_Result> usp_VisitRecord_ListSampleType(
        int? plVisitRecordID,
        string sCulture,
        bool? pbIncludeAssigned,
        bool? pbIncludeQAQC,
        bool? pbIncludeExpectAll)
    {
        // Each name given here must match a placeholder in the call string below. The procedure
        // receives the values by position, not by name. So the order of the placeholders in the
        // string, not the order of these declarations, must follow the procedure's parameter list.
        var visitRecordIdParameter = CreateSqlParameter("plVisitRecordID", plVisitRecordID, SqlDbType.Int);
        var cultureParameter = CreateSqlParameter("sCulture", sCulture, SqlDbType.NVarChar);
        var includeAssignedParameter = CreateSqlParameter("pbIncludeAssigned", pbIncludeAssigned, SqlDbType.Bit);
        var includeQaqcParameter = CreateSqlParameter("pbIncludeQAQC", pbIncludeQAQC, SqlDbType.Bit);
        var includeExpectAllParameter = CreateSqlParameter("pbIncludeExpectAll", pbIncludeExpectAll, SqlDbType.Bit);

        // The call string names the procedure without EXEC, which SQL Server accepts only because
        // the call is the first statement of the batch. ToList runs the call at once. EF Core
        // cannot compose further LINQ operators over a stored procedure call, so an unmaterialized
        // query would fail as soon as a caller added operators such as Where.
        return VisitRecordSampleTypes.FromSqlRaw(
                "dbo.usp_VisitRecord_ListSampleType @plVisitRecordID, @sCulture, @pbIncludeAssigned, @pbIncludeQAQC, @pbIncludeExpectAll",
                visitRecordIdParameter,
                cultureParameter,
                includeAssignedParameter,
                includeQaqcParameter,
                includeExpectAllParameter
            )
            .ToList();
    }

    /// <summary>
    /// Lists the data sources of a visit record. pbMPFieldOnly is sent as a bit, so true and false
    /// arrive as 1 and 0.
    /// </summary>
    public IEnumerable<VisitRecordListDataSourceResult> VisitRecordListDataSource(
        int? plVisitRecordID,
        bool? pbMPFieldOnly,
        string sCulture)
    {
        var visitRecordIdParameter = CreateSqlParameter("plVisitRecordID", plVisitRecordID, SqlDbType.Int);
        var mpFieldOnlyParameter = CreateSqlParameter("pbMPFieldOnly", pbMPFieldOnly, SqlDbType.Bit);
        var cultureParameter = CreateSqlParameter("sCulture", sCulture, SqlDbType.NVarChar);

        return VisitRecordDataSources.FromSqlRaw(
                "dbo.usp_VisitRecord_ListSource @plVisitRecordID, @pbMPFieldOnly, @sCulture",
                visitRecordIdParameter,
                mpFieldOnlyParameter,
                cultureParameter
            )
            .ToList();
    }

    /// <summary>
    /// Lists the variable options for one visit record in the given culture, using the same
    /// named-parameter pattern as the methods above.
    /// </summary>
    public IEnumerable<usp_VisitRecord_ListVariableOptions_Result> usp_VisitRecord_ListVariableOptions(
        int? plVisitRecordID,
        string sCulture)
    {
        var visitRecordIdParameter = CreateSqlParameter("plVisitRecordID", plVisitRecordID, SqlDbType.Int);
        var cultureParameter = CreateSqlParameter("sCulture", sCulture, SqlDbType.NVarChar);

        return VisitRecordVariableOptions.FromSqlRaw(
                "dbo.usp_VisitRecord_ListVariableOptions @plVisitRecordID, @sCulture",
                visitRecordIdParameter,
                cultureParameter
            )
            .ToList();
    }

    /// <summary>
    /// Loads the detail rows of one visit record. The record id is the only numeric argument; the
    /// four text arguments are all sent as NVarChar.
    /// </summary>
    public IEnumerable<usp_VisitRecord_Details_Result> usp_VisitRecord_Details(
        int? plVisitRecordID,
        string sCulture,
        string sLang,
        string sDecimal,
        string sThousand)
    {
        var visitRecordIdParameter = CreateSqlParameter("plVisitRecordID", plVisitRecordID, SqlDbType.Int);
        var cultureParameter = CreateSqlParameter("sCulture", sCulture, SqlDbType.NVarChar);
        var langParameter = CreateSqlParameter("sLang", sLang, SqlDbType.NVarChar);
        var decimalParameter = CreateSqlParameter("sDecimal", sDecimal, SqlDbType.NVarChar);
        var thousandParameter = CreateSqlParameter("sThousand", sThousand, SqlDbType.NVarChar);

        return VisitRecordDetails.FromSqlRaw(
                "dbo.usp_VisitRecord_Details @plVisitRecordID, @sCulture, @sLang, @sDecimal, @sThousand",
                visitRecordIdParameter,
                cultureParameter,
                langParameter,
                decimalParameter,
                thousandParameter
            )
            .ToList();
    }

    /// <summary>
    /// Lists the documents of a visit record, narrowed by a data source id.
    /// </summary>
    public IEnumerable<usp_VisitRecord_ListDocuments_Result> usp_VisitRecord_ListDocuments(
        int? plVisitRecordID,
        int? dataSourceId,
        string sCulture)
    {
        var visitRecordIdParameter = CreateSqlParameter("plVisitRecordID", plVisitRecordID, SqlDbType.Int);
        // The C# argument dataSourceId travels under the name plSourceID. Renaming either this
        // name or the matching placeholder on its own breaks the binding.
        var dataSourceIdParameter = CreateSqlParameter("plSourceID", dataSourceId, SqlDbType.Int);
        var cultureParameter = CreateSqlParameter("sCulture", sCulture, SqlDbType.NVarChar);

        return VisitRecordDocuments.FromSqlRaw(
                "dbo.usp_VisitRecord_ListDocuments @plVisitRecordID, @plSourceID, @sCulture",
                visitRecordIdParameter,
                dataSourceIdParameter,
                cultureParameter
            )
            .ToList();
    }

    /// <summary>
    /// Lists visit records for a selection within a date window, scoped by the caller's user id,
    /// role, group ids and desktop user id.
    /// </summary>
    public IEnumerable<usp_VisitRecord_ListBySelection_Result> usp_VisitRecord_ListBySelection(
        int? plSelectionID,
        DateTime fromDate,
        DateTime toDate,
        Guid userId,
        string? roleName,
        IEnumerable<Guid>? userGroupIds,
        int desktopUserId)
    {
        var selectionIdParameter = CreateSqlParameter("plSelectionID", plSelectionID, SqlDbType.Int);
        // Both dates are sent as SqlDbType.DateTime, which only holds dates from the year 1753
        // onward. A value such as DateTime.MinValue is outside that range.
        var fromDateParameter = CreateSqlParameter("pdtFromDate", fromDate, SqlDbType.DateTime);
        var toDateParameter = CreateSqlParameter("pdtToDate", toDate, SqlDbType.DateTime);
        var userIdParameter = CreateSqlParameter("pUserId", userId, SqlDbType.UniqueIdentifier);
        var roleNameParameter = CreateSqlParameter("sRoleName", roleName, SqlDbType.NVarChar);
        // The group ids are flattened into one NVarChar value. For example, two ids give
        // "id1,id2". string.Join throws ArgumentNullException on a null sequence even though the
        // parameter is declared nullable, so callers must pass at least an empty sequence.
        var userGroupIdsParameter = CreateSqlParameter("sUserGroupIds", string.Join(",", userGroupIds!), SqlDbType.NVarChar);
        var desktopUserIdParameter = CreateSqlParameter("plDesktopUserId", desktopUserId, SqlDbType.Int);

        return VisitRecordListBySelectionResults.FromSqlRaw(
                "dbo.usp_VisitRecord_ListBySelection @plSelectionID,@pdtFromDate, @pdtToDate, @pUserId, @sRoleName, @sUserGroupIds, @plDesktopUserId",
                selectionIdParameter,
                fromDateParameter,
                toDateParameter,
                userIdParameter,
                roleNameParameter,
                userGroupIdsParameter,
                desktopUserIdParameter
            )
            .ToList();
    }

    /// <summary>
    /// Lists checkouts filtered by visit record, user and device name. Each filter is nullable and
    /// passed through as given.
    /// </summary>
    public IEnumerable<usp_VisitRecord_ListCheckouts_Result> usp_VisitRecord_ListCheckouts(
        int? plVisitRecordID,
        int? plUserID,
        string? psDeviceName)
    {
        var visitRecordIdParameter = CreateSqlParameter("plVisitRecordID", plVisitRecordID, SqlDbType.Int);
        var userIdParameter = CreateSqlParameter("plUserID", plUserID, SqlDbType.Int);
        var deviceNameParameter = CreateSqlParameter("psDeviceName", psDeviceName, SqlDbType.NVarChar);

        return VisitRecordCheckouts.FromSqlRaw(
                "dbo.usp_VisitRecord_ListCheckouts @plVisitRecordID, @plUserID, @psDeviceName",
                visitRecordIdParameter,
                userIdParameter,
                deviceNameParameter
            )
            .ToList();
    }

    public IEnumerable<VisitRecordFieldPercentageResult> usp_VisitRecord_ListCurrentVisits(
        string culture,
        Guid userId,
        string roleName,
        IEnumerable<Guid> userGroupIds,
        int desktopUserId,
        int folderId) =>
        VisitRecordFieldPercentages.FromSqlRaw("dbo.usp_VisitRecord_ListPending @p0, @p1, @p2, @p3, @p4, @p5",
                culture,
                userId,
                roleName,
                string.Join(",", userGroupIds),
                desktopUserId,
                folderId
            )
            .ToList();

    /// <summary>
    /// Lists visit records for a calendar between two dates. It uses the same user, role, group and
    /// desktop-user scoping as the selection listing, but takes no selection id.
    /// </summary>
    public IEnumerable<usp_VisitRecord_ListForCalendar_Result> usp_VisitRecord_ListForCalendar(
        DateTime fromDate,
        DateTime toDate,
        Guid userId,
        string? roleName,
        IEnumerable<Guid>? userGroupIds,
        int desktopUserId)
    {
        var fromDateParameter = CreateSqlParameter("pdtFromDate", fromDate, SqlDbType.DateTime);
        var toDateParameter = CreateSqlParameter("pdtToDate", toDate, SqlDbType.DateTime);
        var userIdParameter = CreateSqlParameter("pUserId", userId, SqlDbType.UniqueIdentifier);
        var roleNameParameter = CreateSqlParameter("sRoleName", roleName, SqlDbType.NVarChar);
        // As in the selection listing, this join throws on a null group sequence.
        var userGroupIdsParameter = CreateSqlParameter(
            "sUserGroupIds",
            string.Join(",", userGroupIds!),
            SqlDbType.NVarChar
        );
        var desktopUserIdParameter = CreateSqlParameter("plDesktopUserId", desktopUserId, SqlDbType.Int);

        return VisitRecordForCalendar.FromSqlRaw(
                "dbo.usp_VisitRecord_ListForCalendar @pdtFromDate, @pdtToDate, @pUserId, @sRoleName, @sUserGroupIds, @plDesktopUserId",
                fromDateParameter,
                toDateParameter,
                userIdParameter,
                roleNameParameter,
                userGroupIdsParameter,
                desktopUserIdParameter
            )
            .ToList();
    }

    public IEnumerable<ObjectOptionResult> GetHistoricMonitoringSchedulesInFolder(
        string culture,
        Guid userId,
        string? roleName,
        IEnumerable<Guid>? userGroupIds,
        int desktopUserId,
        int folderId) =>
        OptionResults.FromSqlRaw("dbo.usp_MonitoringSchedule_ListHistoric @p0, @p1, @p2, @p3, @p4, @p5",
                culture,
                userId,
                roleName,
                string.Join(",", userGroupIds!),
                desktopUserId,
                folderId
            )
            .ToList();

    public IEnumerable<ObjectOptionResult> GetAdHocMonitoringSchedulesInFolder(
        Guid userId,
        string? roleName,
        IEnumerable<Guid>? userGroupIds,
        int desktopUserId,
        int folderId) =>
        OptionResults.FromSqlRaw("dbo.usp_MonitoringSchedule_ListAdHoc @p0, @p1, @p2, @p3, @p4",
                userId,
                roleName,
                string.Join(",", userGroupIds!),
                desktopUserId,
                folderId
            )
            .ToList();

    public IEnumerable<VisitRecordFieldPercentageResult> GetHistoricVisitRecords(
        int monitoringScheduleId,
        string culture,
        Guid userId,
        string? roleName,
        IEnumerable<Guid>? userGroupIds,
        int desktopUserId) =>
        VisitRecordFieldPercentages.FromSqlRaw("dbo.usp_VisitRecord_ListHistoric @p0, @p1, @p2, @p3, @p4, @p5",
                monitoringScheduleId,
                culture,
                userId,
                roleName,
                string.Join(",", userGroupIds!),
                desktopUserId
            )
            .ToList();

    /// <summary>
    /// Lists monitoring schedules for an obligation filter, using named parameters.
    /// </summary>
    public IEnumerable<MonitoringScheduleResult> usp_MonitoringSchedule_ListByObligation(
        int plObligationFilterID,
        string sCulture,
        Guid userId,
        string? roleName,
        IEnumerable<Guid>? userGroupIds,
        int desktopUserId)
    {
        var obligationFilterIdParameter = CreateSqlParameter("plObligationFilterID", plObligationFilterID, SqlDbType.Int);
        var cultureParameter = CreateSqlParameter("sCulture", sCulture, SqlDbType.NVarChar);
        // The Guid user id is bound as a uniqueidentifier under the name plUserId; the other
        // listings call it pUserId or pass it positionally.
        var userIdParameter = CreateSqlParameter("plUserId", userId, SqlDbType.UniqueIdentifier);
        var roleNameParameter = CreateSqlParameter("sRoleName", roleName, SqlDbType.NVarChar);
        var userGroupIdsParameter = CreateSqlParameter("sUserGroupIds", string.Join(",", userGroupIds!), SqlDbType.NVarChar);
        var desktopUserIdParameter = CreateSqlParameter("plDesktopUserId", desktopUserId, SqlDbType.Int);

        return MonitoringSchedule.FromSqlRaw(
                "dbo.usp_MonitoringSchedule_ListByObligation @plObligationFilterID, @sCulture, @plUserId, @sRoleName, @sUserGroupIds, @plDesktopUserId",
                obligationFilterIdParameter,
                cultureParameter,
                userIdParameter,
                roleNameParameter,
                userGroupIdsParameter,
                desktopUserIdParameter
            )
            .ToList();
    }

    public IEnumerable<VisitRecordDataSourceFamilyResult> GetVisitRecordDataSourceFamilies(int visitRecordId) =>
        VisitRecordDataSourceFamily.FromSqlRaw("dbo.usp_VisitRecord_ListSourceFamily @p0", visitRecordId)
            .ToList();

    /// <summary>
    /// Same shape as the visit record family listing, keyed by monitoring schedule id.
    /// </summary>
    public IEnumerable<MonitoringScheduleDataSourceFamilyResult> GetMonitoringScheduleDataSourceFamilies(
        int monitoringScheduleId) =>
        MonitoringScheduleDataSourceFamily
            .FromSqlRaw("dbo.usp_MonitoringSchedule_ListSourceFamily @p0", monitoringScheduleId)
            .ToList();

    public IEnumerable<MonitoringScheduleDataSourceResult> GetMonitoringScheduleDataSources(
        int monitoringScheduleId) =>
        MonitoringScheduleDataSource
            .FromSqlRaw("dbo.usp_MonitoringSchedule_ListSource @p0", monitoringScheduleId)
            .ToList();

    /// <summary>
    /// Runs the folder listing with no arguments, so the call string has no placeholders.
    /// </summary>
    public IEnumerable<MonitoringScheduleFolderResult> GetMonitoringScheduleFolders() =>
        MonitoringScheduleFolder
            .FromSqlRaw("dbo.usp_MonitoringScheduleFolder_List")
            .ToList();

    /// <summary>
    /// Lists folders visible to the caller. This method and the historic, ad hoc and pending folder
    /// methods below take the same four arguments in the same order and differ only in the
    /// procedure they run.
    /// </summary>
    public IEnumerable<MonitoringScheduleFolderResult> GetMonitoringScheduleFoldersForUser(
        Guid userId,
        string? roleName,
        IEnumerable<Guid>? userGroupIds,
        int desktopUserId) =>
        MonitoringScheduleFolder
            .FromSqlRaw(
                "dbo.usp_MonitoringScheduleFolder_ListForUser @p0, @p1, @p2, @p3",
                userId,
                roleName,
                string.Join(",", userGroupIds!),
                desktopUserId
            )
            .ToList();

    public IEnumerable<MonitoringScheduleFolderResult> GetHistoricMonitoringScheduleFolders(
        Guid userId,
        string? roleName,
        IEnumerable<Guid>? userGroupIds,
        int desktopUserId) =>
        MonitoringScheduleFolder
            .FromSqlRaw(
                "dbo.usp_MonitoringScheduleFolder_ListHistoric @p0, @p1, @p2, @p3",
                userId,
                roleName,
                string.Join(",", userGroupIds!),
                desktopUserId
            )
            .ToList();

    /// <summary>
    /// Ad hoc folders, with the same four positional arguments.
    /// </summary>
    public IEnumerable<MonitoringScheduleFolderResult> GetAdHocMonitoringScheduleFolders(
        Guid userId,
        string? roleName,
        IEnumerable<Guid>? userGroupIds,
        int desktopUserId) =>
        MonitoringScheduleFolder
            .FromSqlRaw(
                "dbo.usp_MonitoringScheduleFolder_ListAdHoc @p0, @p1, @p2, @p3",
                userId,
                roleName,
                string.Join(",", userGroupIds!),
                desktopUserId
            )
            .ToList();

    /// <summary>
    /// Pending folders, with the same four positional arguments.
    /// </summary>
    public IEnumerable<MonitoringScheduleFolderResult> GetPendingMonitoringScheduleFolders(
        Guid userId,
        string? roleName,
        IEnumerable<Guid>? userGroupIds,
        int desktopUserId) =>
        MonitoringScheduleFolder
            .FromSqlRaw(
                "dbo.usp_MonitoringScheduleFolder_ListPending @p0, @p1, @p2, @p3",
                userId,
                roleName,
                string.Join(",", userGroupIds!),
                desktopUserId
            )
            .ToList();

    /// <summary>
    /// ToList comes before FirstOrDefault because FirstOrDefault on the query itself would be
    /// composed over the stored procedure call, which EF Core rejects. The whole result is loaded,
    /// then the first row is taken, or null when the procedure returns no rows.
    /// </summary>
    public MonitoringScheduleResult? GetMonitoringSchedule(int monitoringScheduleId, string culture) =>
        MonitoringSchedule.FromSqlRaw("dbo.usp_MonitoringSchedule_Load @p0, @p1", monitoringScheduleId, culture)
            .ToList()
            .FirstOrDefault();

    /// <summary>
    /// Lists schedules for the caller. roleName is declared non-nullable here, unlike in the folder
    /// listings.
    /// </summary>
    public IEnumerable<MonitoringScheduleResult> GetMonitoringSchedulesForUser(
        string culture,
        Guid userId,
        string roleName,
        IEnumerable<Guid>? userGroupIds,
        int desktopUserId) =>
        MonitoringSchedule.FromSqlRaw(
                "dbo.usp_MonitoringSchedule_ListForUser @p0, @p1, @p2, @p3, @p4",
                culture,
                userId,
                roleName,
                string.Join(",", userGroupIds!),
                desktopUserId
            )
            .ToList();

    /// <summary>
    /// Lists monitoring schedules that have deleted visits, for the caller's user, role, groups and
    /// desktop user.
    /// </summary>
    public IEnumerable<MonitoringScheduleWithDeletedVisitsResult> GetMonitoringSchedulesWithDeletedVisits(
        Guid userId,
        string? roleName,
        IEnumerable<Guid>? userGroupIds,
        int desktopUserId) =>
        MonitoringScheduleWithDeletedVisits.FromSqlRaw(
                "dbo.usp_MonitoringSchedule_ListWithDeletedVisits @p0, @p1, @p2, @p3",
                userId,
                roleName,
                string.Join(",", userGroupIds!),
                desktopUserId
            )
            .ToList();

    /// <summary>
    /// Lists monitoring schedules for a selection in the given culture, using named parameters.
    /// </summary>
    public IEnumerable<usp_MonitoringSchedule_ListBySelection_Result> usp_MonitoringSchedule_ListBySelection(
        int? plSelectionID,
        string sCulture)
    {
        var selectionIdParameter = CreateSqlParameter("plSelectionID", plSelectionID, SqlDbType.Int);
        var cultureParameter = CreateSqlParameter("sCulture", sCulture, SqlDbType.NVarChar);

        return MonitoringScheduleBySelection.FromSqlRaw(
                "dbo.usp_MonitoringSchedule_ListBySelection @plSelectionID, @sCulture",
                selectionIdParameter,
                cultureParameter
            )
            .ToList();
    }

    public void AddMonitoringScheduleAlertAttachment(
        int monitoringScheduleId,
        int eventType,
        string objectCode,
        string reportName,
        UpdateUserId updateUserId) =>
        Database.ExecuteSqlRaw(
            "dbo.usp_MonitoringSchedule_AddAttachment @p0, @p1, @p2, @p3, @p4",
            monitoringScheduleId,
            objectCode,
            reportName,
            eventType,
            (int)updateUserId
        );
}
