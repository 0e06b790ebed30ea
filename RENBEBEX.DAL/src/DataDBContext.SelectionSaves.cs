/*
 * Runs SQL Server stored procedures that save, copy, delete and read back data selections, their
 * output filters and their data qualifier lists. Write methods build typed SqlParameter objects
 * through CreateSqlParameter, or hand plain values to ExecuteSqlRaw, and run the procedure with no
 * result set. Read methods map a procedure's result set onto a result entity set with FromSqlRaw,
 * materialise it with ToList, then project one id column in memory. SaveSelection is the only
 * method that reads a value back out of a parameter after the call. The methods keep no state
 * between calls beyond the context's Database connection.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RENBEBEX.DAL.Enums;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.DAL.Results.Samples;
using RENBEBEX.DAL.Results.Selections;
using RENBEBEX.DAL.Results.Variables;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL
{
    public partial class DataDBContext : DbContext
    {
        /// <summary>
        /// Sends the full set of selection filter settings to usp_Selection_Save in one call and
        /// returns the selection id that the procedure leaves in plSelectionID. Each argument maps
        /// onto exactly one procedure parameter. Nullable arguments such as valueGte,
        /// lastUpdateFromDate, endDateOption, startTime and startMonth pass through to
        /// CreateSqlParameter unchanged.
        /// </summary>
        public int SaveSelection(
            int selectionId, int userId, bool isPermanentSelection,
            DateTime startDate, DateTime endDate,
            string name, int dateOption, int dateMultiple, int dateUnitsId, string comment, bool includeAllSites,
            bool includeAllSamplePoints, bool includeAllDates, bool includeAllVariables,
            bool includeAllSources, string labRef, string sampleRef, bool includeAllSampleTypes,
            double? valueGte, double? valueLte, DateTime? lastUpdateFromDate, DateTime? lastUpdateToDate,
            int lastUpdateDateOption, int lastUpdateDateMultiple, int lastUpdateDateUnitsId,
            int dateTypeOption, bool breachesOnly, int statusFilterId, bool includeAllDataQualifiers,
            bool blankSources, bool desktopReadOnlySiteTab, bool desktopReadOnlySamplePointTab,
            bool desktopReadOnlyVariableTab, bool desktopReadOnlySourceTab, bool desktopReadOnlySampleTypeTab,
            DateTime? overrideRunDate, UpdateUserId updateUserId, bool advancedOptionsEnabled,
            int? endDateOption, int? endDateMultiple, int? endDateUnitsId, bool filterTime,
            DateTime? startTime, DateTime? endTime, bool filterMonth, int? startMonth, int? endMonth,
            bool filterMonday, bool filterTuesday, bool filterWednesday, bool filterThursday,
            bool filterFriday, bool filterSaturday, bool filterSunday)
        {
            // Two things are needed to get the id back. InputOutput sends selectionId in and lets
            // the provider copy the new value back. The OUT marker in the EXEC text makes the
            // procedure's assignment reach this parameter. A plain Output direction would not send
            // selectionId in at all.
            var plSelectionIDParam = CreateSqlParameter("plSelectionID", selectionId, SqlDbType.Int);
            plSelectionIDParam.Direction = ParameterDirection.InputOutput;

            var plUserIDParam = CreateSqlParameter("plUserID", userId, SqlDbType.Int);
            var pbPermanentSelectionParam = CreateSqlParameter("pbPermanentSelection", isPermanentSelection, SqlDbType.Bit);
            var pdtStartParam = CreateSqlParameter("pdtStart", startDate, SqlDbType.DateTime);
            var pdtEndParam = CreateSqlParameter("pdtEnd", endDate, SqlDbType.DateTime);
            var pbBlankSourcesParam = CreateSqlParameter("pbBlankSources", blankSources, SqlDbType.Bit);
            var psSelectionStoreNameParam = CreateSqlParameter("psSelectionStoreName", name, SqlDbType.NVarChar);
            // This value is fixed at 0 whatever the arguments are, so callers of SaveSelection
            // cannot set it.
            var pbStoreSelectionParam = CreateSqlParameter("pbStoreSelection", 0, SqlDbType.Int);
            var plDateOptionParam = CreateSqlParameter("plDateOption", dateOption, SqlDbType.Int);
            var plDateMultipleParam = CreateSqlParameter("plDateMultiple", dateMultiple, SqlDbType.Int);
            var plDateUnitsIDParam = CreateSqlParameter("plDateUnitsID", dateUnitsId, SqlDbType.Int);
            var psCommentParam = CreateSqlParameter("psComment", comment, SqlDbType.NVarChar);
            var pbIncludeAllSitesParam = CreateSqlParameter("pbIncludeAllSites", includeAllSites, SqlDbType.Bit);
            var pbIncludeAllSamplePointsParam = CreateSqlParameter("pbIncludeAllSamplePoints", includeAllSamplePoints, SqlDbType.Bit);
            var pbIncludeAllDatesParam = CreateSqlParameter("pbIncludeAllDates", includeAllDates, SqlDbType.Bit);
            var pbIncludeAllVariablesParam = CreateSqlParameter("pbIncludeAllVariables", includeAllVariables, SqlDbType.Bit);
            var pbIncludeAllSourcesParam = CreateSqlParameter("pbIncludeAllSources", includeAllSources, SqlDbType.Bit);
            var psLabRefParam = CreateSqlParameter("psLabRef", labRef, SqlDbType.NVarChar);
            var psSampleRefParam = CreateSqlParameter("psSampleRef", sampleRef, SqlDbType.NVarChar);
            var pbIncludeAllSampleTypesParam = CreateSqlParameter("pbIncludeAllSampleTypes", includeAllSampleTypes, SqlDbType.Bit);
            var pbReadOnlySiteParam = CreateSqlParameter("pbReadOnlySite", desktopReadOnlySiteTab, SqlDbType.Bit);
            var pbReadOnlySamplePointParam = CreateSqlParameter("pbReadOnlySamplePoint", desktopReadOnlySamplePointTab, SqlDbType.Bit);
            var pbReadOnlyVariableParam = CreateSqlParameter("pbReadOnlyVariable", desktopReadOnlyVariableTab, SqlDbType.Bit);
            var pbReadOnlySourceParam = CreateSqlParameter("pbReadOnlySource", desktopReadOnlySourceTab, SqlDbType.Bit);
            var pbReadOnlySampleTypeParam = CreateSqlParameter("pbReadOnlySampleType", desktopReadOnlySampleTypeTab, SqlDbType.Bit);
            var pdValueGreaterThanParam = CreateSqlParameter("pdValueGreaterThan", valueGte, SqlDbType.Float);
            var pdValueLessThanParam = CreateSqlParameter("pdValueLessThan", valueLte, SqlDbType.Float);
            var pdtLastUpdateFromParam = CreateSqlParameter("pdtLastUpdateFrom", lastUpdateFromDate, SqlDbType.DateTime);
            var pdtLastUpdateBeforeParam = CreateSqlParameter("pdtLastUpdateBefore", lastUpdateToDate, SqlDbType.DateTime);
            var plLastUpdateDateOptionParam = CreateSqlParameter("plLastUpdateDateOption", lastUpdateDateOption, SqlDbType.Int);
            var plLastUpdateDateMultipleParam = CreateSqlParameter("plLastUpdateDateMultiple", lastUpdateDateMultiple, SqlDbType.Int);
            var plLastUpdateDateUnitsIDParam = CreateSqlParameter("plLastUpdateDateUnitsID", lastUpdateDateUnitsId, SqlDbType.Int);
            var plDateTypeOptionParam = CreateSqlParameter("plDateTypeOption", dateTypeOption, SqlDbType.Int);
            var plBreachesOnlyParam = CreateSqlParameter("plBreachesOnly", breachesOnly, SqlDbType.Bit);
            var plStatusFilterIDParam = CreateSqlParameter("plStatusFilterID", statusFilterId, SqlDbType.Int);
            var pbIncludeAllDataQualifiersParam = CreateSqlParameter("pbIncludeAllDataQualifiers", includeAllDataQualifiers, SqlDbType.Bit);
            var pdtOverrideRunDateParam = CreateSqlParameter("pdtOverrideRunDate", overrideRunDate, SqlDbType.DateTime);
            // The enum's numeric value is what reaches the procedure, so renumbering UpdateUserId
            // members changes what is sent.
            var plUpdateUserID = CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int);
            var pbAdvancedOptionsEnabled = CreateSqlParameter("pbAdvancedOptionsEnabled", advancedOptionsEnabled, SqlDbType.Bit);
            var plEndDateOption = CreateSqlParameter("plEndDateOption", endDateOption, SqlDbType.Int);
            var plEndDateMultiple = CreateSqlParameter("plEndDateMultiple", endDateMultiple, SqlDbType.Int);
            var plEndDateUnitsId = CreateSqlParameter("plEndDateUnitsID", endDateUnitsId, SqlDbType.Int);
            // From here on the names carry an @ prefix. SqlClient accepts parameter names with or
            // without it, so both styles bind to the matching placeholders in the EXEC text.
            var pbFilterTime = CreateSqlParameter("@pbFilterTime", filterTime, SqlDbType.Bit);
            var pdtStartTime = CreateSqlParameter("@pdtStartTime", startTime, SqlDbType.DateTime);
            var pdtEndTime = CreateSqlParameter("@pdtEndTime", endTime, SqlDbType.DateTime);
            var pbFilterMonth = CreateSqlParameter("@pbFilterMonth", filterMonth, SqlDbType.Bit);
            // Month values are sent as TinyInt, so they must fit in 0 to 255. For example,
            // startMonth 3 and endMonth 11 go across as 3 and 11.
            var pyStartMonth = CreateSqlParameter("@pyStartMonth", startMonth, SqlDbType.TinyInt);
            var pyEndMonth = CreateSqlParameter("@pyEndMonth", endMonth, SqlDbType.TinyInt);
            var pbFilterMonday = CreateSqlParameter("@pbFilterMonday", filterMonday, SqlDbType.Bit);
            var pbFilterTuesday = CreateSqlParameter("@pbFilterTuesday", filterTuesday, SqlDbType.Bit);
            var pbFilterWednesday = CreateSqlParameter("@pbFilterWednesday", filterWednesday, SqlDbType.Bit);
            var pbFilterThursday = CreateSqlParameter("@pbFilterThursday", filterThursday, SqlDbType.Bit);
            var pbFilterFriday = CreateSqlParameter("@pbFilterFriday", filterFriday, SqlDbType.Bit);
            var pbFilterSaturday = CreateSqlParameter("@pbFilterSaturday", filterSaturday, SqlDbType.Bit);
            var pbFilterSunday = CreateSqlParameter("@pbFilterSunday", filterSunday, SqlDbType.Bit);

            // The EXEC text passes its arguments by position, so the placeholder order in the
            // string must follow the procedure's own parameter order. The parameter objects after
            // the string are matched by name, so their order does not matter. A new parameter
            // needs a placeholder in the right slot and its object added to the list.
            Database.ExecuteSqlRaw(
                "dbo.usp_Selection_Save @plSelectionID OUT, @plUserID, @pbPermanentSelection, @pdtStart, @pdtEnd, @pbBlankSources, @psSelectionStoreName, @pbStoreSelection, @plDateOption, @plDateMultiple, @plDateUnitsID, @psComment, @pbIncludeAllSites, @pbIncludeAllSamplePoints, @pbIncludeAllDates, @pbIncludeAllVariables, @pbIncludeAllSources, @psLabRef, @psSampleRef, @pbIncludeAllSampleTypes, @pbReadOnlySite, @pbReadOnlySamplePoint, @pbReadOnlyVariable, @pbReadOnlySource, @pbReadOnlySampleType, @pdValueGreaterThan, @pdValueLessThan, @pdtLastUpdateFrom, @pdtLastUpdateBefore, @plLastUpdateDateOption, @plLastUpdateDateMultiple, @plLastUpdateDateUnitsID, @plDateTypeOption, @plBreachesOnly, @plStatusFilterID, @pbIncludeAllDataQualifiers, @pdtOverrideRunDate, @plUpdateUserID, @pbAdvancedOptionsEnabled, @plEndDateOption, @plEndDateMultiple, @plEndDateUnitsID, @pbFilterTime, @pdtStartTime, @pdtEndTime, @pbFilterMonth, @pyStartMonth, @pyEndMonth, @pbFilterMonday, @pbFilterTuesday, @pbFilterWednesday, @pbFilterThursday, @pbFilterFriday, @pbFilterSaturday, @pbFilterSunday",
                plSelectionIDParam, plUserIDParam, pbPermanentSelectionParam,
                pdtStartParam, pdtEndParam, pbBlankSourcesParam, psSelectionStoreNameParam, pbStoreSelectionParam,
                plDateOptionParam, plDateMultipleParam, plDateUnitsIDParam, psCommentParam, pbIncludeAllSitesParam,
                pbIncludeAllSamplePointsParam, pbIncludeAllDatesParam, pbIncludeAllVariablesParam,
                pbIncludeAllSourcesParam, psLabRefParam, psSampleRefParam, pbIncludeAllSampleTypesParam,
                pbReadOnlySiteParam, pbReadOnlySamplePointParam, pbReadOnlyVariableParam, pbReadOnlySourceParam,
                pbReadOnlySampleTypeParam, pdValueGreaterThanParam, pdValueLessThanParam, pdtLastUpdateFromParam,
                pdtLastUpdateBeforeParam, plLastUpdateDateOptionParam, plLastUpdateDateMultipleParam,
                plLastUpdateDateUnitsIDParam, plDateTypeOptionParam, plBreachesOnlyParam, plStatusFilterIDParam,
                pbIncludeAllDataQualifiersParam, pdtOverrideRunDateParam, plUpdateUserID, pbAdvancedOptionsEnabled,
                plEndDateOption, plEndDateMultiple, plEndDateUnitsId, pbFilterTime, pdtStartTime, pdtEndTime,
                pbFilterMonth, pyStartMonth, pyEndMonth, pbFilterMonday, pbFilterTuesday, pbFilterWednesday,
                pbFilterThursday, pbFilterFriday, pbFilterSaturday, pbFilterSunday
            );

            // The value is read only after ExecuteSqlRaw returns. If the procedure leaves the
            // parameter as SQL NULL, Value holds DBNull and this cast throws InvalidCastException
            // instead of returning.
            return (int)plSelectionIDParam.Value;
        }

        /// <summary>
        /// Saves one output-filter row that ties a report name and a show flag to selectionId.
        /// Nothing is returned to the caller.
        /// </summary>
        public void SaveSelectionOutputFilter(int selectionOutputFilterId, int selectionId, string reportName, bool show)
        {
            var plSelectionOutputFilterIDParam = CreateSqlParameter("plSelectionOutputFilterID", selectionOutputFilterId, SqlDbType.Int);
            plSelectionOutputFilterIDParam.Direction = ParameterDirection.InputOutput;

            var plSelectionIDParam = CreateSqlParameter("plSelectionID", selectionId, SqlDbType.Int);
            var psReportNameParam = CreateSqlParameter("psReportName", reportName, SqlDbType.NVarChar);
            var pbShowParam = CreateSqlParameter("pbShow", show, SqlDbType.Bit);

            Database.ExecuteSqlRaw(
                "dbo.usp_Selection_SaveOutputFilter @plSelectionOutputFilterID, @plSelectionID, @psReportName, @pbShow",
                plSelectionOutputFilterIDParam, plSelectionIDParam, psReportNameParam, pbShowParam
            );
        }

        public void AddOutputFilterExclusion(string reportName, int selectionId, UpdateUserId userId)
        {
            // EF Core turns each plain value after the SQL text into a DbParameter named p0, p1
            // and p2 in argument order. The values are therefore never spliced into the SQL
            // string, and the argument order must match the procedure's parameter order.
            Database.ExecuteSqlRaw("dbo.usp_OutputFilter_AddExclusion @p0, @p1, @p2", reportName, selectionId, (int)userId);
        }

        public void RemoveOutputFilterExclusion(string reportName, int selectionId, UpdateUserId userId)
        {
            // Uses the same p0 to p2 positional binding as AddOutputFilterExclusion, with the same
            // argument order of report name, selection id and numeric user id.
            Database.ExecuteSqlRaw("dbo.usp_OutputFilter_RemoveExclusion @p0, @p1, @p2", reportName, selectionId, (int)userId);
        }

        public void sp_DeleteSelection(int? plSelectionID)
        {
            // The selection id may be null and is handed to CreateSqlParameter unchanged.
            var plSelectionIDParam = CreateSqlParameter("plSelectionID", plSelectionID, SqlDbType.Int);
            Database.ExecuteSqlRaw("dbo.sp_DeleteSelection @plSelectionID", plSelectionIDParam);
        }

        /// <summary>
        /// Each call passes a single qualifier id, so storing three qualifiers takes three calls.
        /// </summary>
        public void usp_Selection_AddDataQualifier(int? plSelectionID, int dataQualifierId, UpdateUserId updateUserId)
        {
            var plSelectionIDParam = CreateSqlParameter("plSelectionID", plSelectionID, SqlDbType.Int);
            var plDataQualifierParam = CreateSqlParameter("plDataQualifier", dataQualifierId, SqlDbType.Int);
            var plUpdateUserIDParam = CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int);

            Database.ExecuteSqlRaw(
                "dbo.usp_Selection_AddDataQualifier @plSelectionID, @plDataQualifier, @plUpdateUserID",
                plSelectionIDParam, plDataQualifierParam, plUpdateUserIDParam
            );
        }

        public void usp_Selection_RemoveAllDataQualifiers(int? plSelectionID, UpdateUserId updateUserId)
        {
            // Only the selection id and the numeric update user id are sent, so every qualifier is
            // covered by this one call.
            var plSelectionIDParam = CreateSqlParameter("plSelectionID", plSelectionID, SqlDbType.Int);
            var plUpdateUserIDParam = CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int);
            Database.ExecuteSqlRaw("dbo.usp_Selection_RemoveAllDataQualifiers @plSelectionID, @plUpdateUserID", plSelectionIDParam, plUpdateUserIDParam);
        }

        public IEnumerable<int?> sproc_WEB_Selection_SaveFromCurrent(int? plCurrentSelectionID, string psLongName, string psComment)
        {
            var plCurrentSelectionIDParam = CreateSqlParameter("plCurrentSelectionID", plCurrentSelectionID, SqlDbType.Int);
            var psLongNameParam = CreateSqlParameter("psLongName", psLongName, SqlDbType.NVarChar);
            var psCommentParam = CreateSqlParameter("psComment", psComment, SqlDbType.NVarChar);

            // Calling ToList before Select is required because EF Core cannot compose further LINQ
            // over SQL that is a stored-procedure call. The rows are pulled into memory first.
            // Select then runs lazily over that list. Each row's lSelectionID may be null because
            // the sequence is of int?.
            return SelectionSaveFromCurrentResult
                .FromSqlRaw("dbo.sproc_WEB_Selection_SaveFromCurrent @plCurrentSelectionID, @psLongName, @psComment", plCurrentSelectionIDParam, psLongNameParam, psCommentParam)
                .ToList()
                .Select(x => x.lSelectionID);
        }

        public IEnumerable<int> sproc_WEB_Selection_List_SamplePointCHECKSECURITY(int? plSelectionID, int? plSamplePointID)
        {
            var plSelectionIDParam = CreateSqlParameter("plSelectionID", plSelectionID, SqlDbType.Int);
            var plSamplePointIDParam = CreateSqlParameter("plSamplePointID", plSamplePointID, SqlDbType.Int);

            // Returns lsamplepointid from each row the procedure yields, or an empty sequence when
            // it yields none. The list is materialised before the projection for the same
            // composition reason as above.
            return SelectionSamplePointResult.FromSqlRaw("dbo.sproc_WEB_Selection_List_SamplePointCHECKSECURITY @plSelectionID, @plSamplePointID", plSelectionIDParam, plSamplePointIDParam).ToList().Select(x => x.lsamplepointid);
        }

        public IEnumerable<int> sproc_WEB_Selection_List_VariableCHECKSECURITY(int? plSelectionID, int? plVariableID)
        {
            var plSelectionIDParam = CreateSqlParameter("plSelectionID", plSelectionID, SqlDbType.Int);
            var plVariableIDParam = CreateSqlParameter("plVariableID", plVariableID, SqlDbType.Int);

            // Same pattern as the sample-point check, projecting lVariableId from the VariableIds
            // result set.
            return VariableIds.FromSqlRaw("dbo.sproc_WEB_Selection_List_VariableCHECKSECURITY @plSelectionID, @plVariableID", plSelectionIDParam, plVariableIDParam).ToList().Select(x => x.lVariableId);
        }

        /// <summary>
        /// Reads the procedure's first row only; any further rows are ignored. The names
        /// plMP5UserID and sName must match the procedure's parameter names exactly, because the
        /// EXEC text refers to them.
        /// </summary>
        public int GetOrCreateTemporarySelection(int userId, string selectionName)
        {
            var pUserIdParam = CreateSqlParameter("plMP5UserID", userId, SqlDbType.Int);
            var pNameParam = CreateSqlParameter("sName", selectionName, SqlDbType.NVarChar);
            var result = GetTempSelectionForWebLoginResult.FromSqlRaw(
                "dbo.sproc_Permissions_GetTempSelectionForWebLogin @plMP5UserID, @sName", pUserIdParam, pNameParam
            ).ToList().FirstOrDefault();
            // The null-conditional access and the coalesce cover the empty case. With no rows,
            // result is null, ?. yields null and ?? turns it into 0. With a row whose
            // lTempSelectionID is 42, the method returns 42.
            return result?.lTempSelectionID ?? 0;
        }

        public IEnumerable<int?> sproc_WEB_Selection_Count(int? plSelectionID)
        {
            var plSelectionIDParam = CreateSqlParameter("plSelectionID", plSelectionID, SqlDbType.Int);
            // Returns a sequence of counts, one per result row, rather than a single number, so
            // callers choose which row to use. Count may be null for a row.
            return SelectionCountResult.FromSqlRaw("dbo.sproc_WEB_Selection_Count @plSelectionID", plSelectionIDParam).ToList().Select(x => x.Count);
        }

        public IEnumerable<int> GetDataQualifiersForSelection(int? plSelectionID)
        {
            var plSelectionIDParam = CreateSqlParameter("plSelectionID", plSelectionID, SqlDbType.Int);
            // Projects lDataQualifierID from each row, giving the qualifier ids
            // usp_DataQualifier_ListSelected returns for the selection.
            return SelectionDataQualifierResult.FromSqlRaw("dbo.usp_DataQualifier_ListSelected @plSelectionID", plSelectionIDParam).ToList().Select(x => x.lDataQualifierID);
        }

        public IEnumerable<int> usp_Lists_Selection_DerivedGroups(int? plSelectionID)
        {
            var plSelectionIDParam = CreateSqlParameter("plSelectionID", plSelectionID, SqlDbType.Int);
            // Projects lGroupID from each row of usp_Lists_Selection_DerivedGroups for the given
            // selection.
            return SelectionDerivedGroupResult.FromSqlRaw("dbo.usp_Lists_Selection_DerivedGroups @plSelectionID", plSelectionIDParam).ToList().Select(x => x.lGroupID);
        }

        public IEnumerable<int> usp_Lists_Selection_DerivedSites(int? plSelectionID)
        {
            var plSelectionIDParam = CreateSqlParameter("plSelectionID", plSelectionID, SqlDbType.Int);
            // Projects lSiteID from each row of usp_Lists_Selection_DerivedSites for the given
            // selection.
            return SelectionDerivedSiteResult.FromSqlRaw("dbo.usp_Lists_Selection_DerivedSites @plSelectionID", plSelectionIDParam).ToList().Select(x => x.lSiteID);
        }

        public IEnumerable<int> usp_Lists_Selection_DerivedSuites(int? plSelectionID)
        {
            var plSelectionIDParam = CreateSqlParameter("plSelectionID", plSelectionID, SqlDbType.Int);
            // Projects lSuiteID from each row of usp_Lists_Selection_DerivedSuites for the given
            // selection.
            return SelectionDerivedSuiteResult.FromSqlRaw("dbo.usp_Lists_Selection_DerivedSuites @plSelectionID", plSelectionIDParam).ToList().Select(x => x.lSuiteID);
        }

        public IEnumerable<SelectionVariableResult> GetVariablesForSelection(int selectionId)
        {
            var plSelectionIDParam = CreateSqlParameter("plSelectionID", selectionId, SqlDbType.Int);

            // Returns whole result rows rather than one column. ToList makes the query run inside
            // this method, so the returned sequence is an in-memory list that no longer needs the
            // open reader.
            return SelectionVariableResult
                .FromSqlRaw("dbo.usp_Selection_ListVariables @plSelectionID", plSelectionIDParam)
                .ToList();
        }

        public IEnumerable<DAL.Results.Objects.EntityNamePairResult> GetSitesForSelection(int selectionId)
        {
            // The raw selectionId becomes parameter p0. Each row comes back as an
            // EntityNamePairResult, materialised before return.
            return EntityNamePairs
                .FromSqlRaw("dbo.usp_Selection_ListSites @p0", selectionId)
                .ToList();
        }

        public IEnumerable<DAL.Results.Objects.IdResult> GetSiteGroupsForSelection(int selectionId)
        {
            // Binds selectionId as p0 and returns each row of usp_Selection_LinkedSiteGroups as an
            // IdResult in a materialised list.
            return Ids
                .FromSqlRaw("dbo.usp_Selection_LinkedSiteGroups @p0", selectionId)
                .ToList();
        }
    }
}
