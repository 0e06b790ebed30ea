/*
 * Wraps SQL Server stored procedures for building and managing selections, their folders, a user's
 * current selection, and the reports read from a selection. Each method builds the parameter list
 * and calls the procedure through Entity Framework Core. Readers use FromSqlRaw on an entity set,
 * or SqlQueryRaw for scalar values. Writers use Database.ExecuteSqlRaw and return nothing unless
 * the procedure writes an id back through an InputOutput parameter. Id lists are sent as one
 * comma-joined string. The selection id from CreateUserCurrentSelection or
 * FindUserCurrentSelection is the key the other selection methods take.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.Data.SqlClient;
using RENBEBEX.DAL.Enums;
using RENBEBEX.DAL.Entities.Selections;
using RENBEBEX.DAL.Results.Datums;
using RENBEBEX.DAL.Results.Selections;
using RENBEBEX.DAL.Results.Variables;

namespace RENBEBEX.DAL
{
    public partial class DataDBContext : DbContext
    {
        /// <summary>
        /// The user id is sent as a fixed 0 rather than taken from a caller. Unlike its neighbours,
        /// this result is not materialized with ToList, so the procedure runs only when the
        /// sequence is enumerated, and again on each enumeration.
        /// </summary>
        public IEnumerable<SelectionFolderSelectionResult> usp_SelectionFolder_ListSelections(int folderId)
            => SelectionFolderSelection.FromSqlRaw(
                    "dbo.usp_SelectionFolder_ListSelections @plSelectionFolderID, @plUserID",
                    CreateSqlParameter("plSelectionFolderID", folderId, SqlDbType.Int),
                    CreateSqlParameter("plUserID", 0, SqlDbType.Int));

        public int CreateUserCurrentSelection(int userId, string userName)
        {
            // The parameter starts at 0 and its value is overwritten by the procedure's output.
            var selectionIdParam = CreateSqlParameter("@plSelectionID", 0, SqlDbType.Int);
            // Without InputOutput the provider would not read the value back, so Value would still
            // hold the initial 0 after the call.
            selectionIdParam.Direction = ParameterDirection.InputOutput;

            // The OUTPUT keyword in the command text and the parameter's Direction must both be
            // set for SQL Server to return the new id.
            Database.ExecuteSqlRaw(
                    "dbo.usp_User_CreateCurrentSelection @plSelectionID OUTPUT, @plUserID, @psUserName",
                    selectionIdParam,
                    CreateSqlParameter("@plUserID", userId, SqlDbType.Int),
                    CreateSqlParameter("@psUserName", userName, SqlDbType.NVarChar));

            // Value is read only after ExecuteSqlRaw has finished; the cast throws
            // InvalidCastException if the procedure leaves the output as DBNull.
            return (int)selectionIdParam.Value;
        }

        /// <summary>
        /// Returns true only when the procedure's first row holds a true value; no row or a NULL
        /// both give false.
        /// </summary>
        public bool ValidateUserCurrentSelection(int userId, int selectionId)
        {
            // Plain values become parameters @p0 and @p1 in argument order, so userId must stay
            // first. ToList runs the procedure as written; applying FirstOrDefault straight to the
            // query would make EF Core wrap the EXEC in a SELECT, which SQL Server rejects.
            var result = Database.SqlQueryRaw<bool?>(
                    "dbo.usp_User_ValidateCurrentSelection @p0, @p1",
                    userId,
                    selectionId)
                .ToList()
                .FirstOrDefault();
            // Maps the two "no answer" cases, an empty result or a NULL column, to false.
            return result ?? false;
        }

        /// <summary>
        /// Returns null when the procedure yields no row or a NULL id, so callers must handle the
        /// missing case, for example by creating a selection with CreateUserCurrentSelection.
        /// </summary>
        public int? FindUserCurrentSelection(int userId)
        {
            // Materialized with ToList before FirstOrDefault for the same reason as in
            // ValidateUserCurrentSelection.
            return Database.SqlQueryRaw<int?>(
                    "dbo.usp_User_FindCurrentSelection @p0",
                    userId)
                .ToList()
                .FirstOrDefault();
        }

        /// <summary>
        /// nameof keeps each parameter name equal to the C# argument name, so renaming an argument
        /// also renames the SQL parameter and must match the procedure's placeholder.
        /// </summary>
        public IEnumerable<sproc_WEB_Selection_CurrentSelectionRow_Result> sproc_WEB_Selection_CurrentSelectionRow(int? plCurrentSelectionID)
            => CurrentSelection.FromSqlRaw(
                    "dbo.sproc_WEB_Selection_CurrentSelectionRow @plCurrentSelectionID",
                    CreateSqlParameter(nameof(plCurrentSelectionID), plCurrentSelectionID, SqlDbType.Int))
                .ToList();

        /// <summary>
        /// piStartRow and piMaxRows are handed to the procedure unchanged for paging.
        /// psSortExpression is sent as a parameter value, not spliced into the command text.
        /// </summary>
        public IEnumerable<sproc_WEB_Selection_Data_Paged_Result> sproc_WEB_Selection_Data_Paged(int? piSelectionID, int? piStartRow, int? piMaxRows, string psSortExpression, string sCulture)
            => SelectionDataPaged.FromSqlRaw(
                    "dbo.sproc_WEB_Selection_Data_Paged @piSelectionID, @piStartRow, @piMaxRows, @psSortExpression, @sCulture",
                    CreateSqlParameter(nameof(piSelectionID), piSelectionID, SqlDbType.Int),
                    CreateSqlParameter(nameof(piStartRow), piStartRow, SqlDbType.Int),
                    CreateSqlParameter(nameof(piMaxRows), piMaxRows, SqlDbType.Int),
                    CreateSqlParameter(nameof(psSortExpression), psSortExpression, SqlDbType.NVarChar),
                    CreateSqlParameter(nameof(sCulture), sCulture, SqlDbType.NVarChar))
                .ToList();

        public IEnumerable<sproc_WEB_Selection_KML_Result> usp_Selection_CreateKML(int? plSelectionID, string cultureCode)
            => SelectionKML.FromSqlRaw(
                    "dbo.usp_Selection_CreateKML @p0, @p1",
                    plSelectionID,
                    cultureCode)
                .ToList();

        /// <summary>
        /// Rows are materialized immediately, so the command runs once and later enumeration does
        /// not hit the database again.
        /// </summary>
        public IEnumerable<sproc_WEB_Selection_List_SamplePoint_Result> sproc_WEB_Selection_List_SamplePoint(int? plSelectionID, string sCulture)
            => SelectionListSamplePoint.FromSqlRaw(
                    "dbo.sproc_WEB_Selection_List_SamplePoint @plSelectionID, @sCulture",
                    CreateSqlParameter(nameof(plSelectionID), plSelectionID, SqlDbType.Int),
                    CreateSqlParameter(nameof(sCulture), sCulture, SqlDbType.NVarChar))
                .ToList();

        /// <summary>
        /// The nullable id is passed through as is to the procedure.
        /// </summary>
        public IEnumerable<sproc_WEB_Selection_Site_List_Result> sproc_WEB_Selection_Site_List(int? plSelectionID)
            => SelectionSite.FromSqlRaw(
                    "dbo.sproc_WEB_Selection_Site_List @plSelectionID",
                    CreateSqlParameter(nameof(plSelectionID), plSelectionID, SqlDbType.Int))
                .ToList();

        /// <summary>
        /// Calls sproc_WEB_Selection_List_Source, whose name differs from the method name, and maps
        /// its rows onto the SelectionListDataSourceResult set.
        /// </summary>
        public IEnumerable<SelectionListDataSourceResult> SelectionListDataSource(int? plSelectionID, string sCulture)
            => SelectionListDataSourceResult.FromSqlRaw(
                    "dbo.sproc_WEB_Selection_List_Source @plSelectionID, @sCulture",
                    CreateSqlParameter(nameof(plSelectionID), plSelectionID, SqlDbType.Int),
                    CreateSqlParameter(nameof(sCulture), sCulture, SqlDbType.NVarChar))
                .ToList();

        /// <summary>
        /// Single-argument read of the summary procedure, materialized with ToList.
        /// </summary>
        public IEnumerable<sproc_WEB_Selection_Summary_Fast_Result> sproc_WEB_Selection_Summary_Fast(int? plSelectionID)
            => SelectionSummaryFast.FromSqlRaw(
                    "dbo.sproc_WEB_Selection_Summary_Fast @plSelectionID",
                    CreateSqlParameter(nameof(plSelectionID), plSelectionID, SqlDbType.Int))
                .ToList();

        public IEnumerable<SelectionVariableBySamplePointAndDateResult> GetSelectionVariableListBySamplePointAndDate(int selectionId, string culture, int samplePointId, DateTime sampleDate, bool forceAllVariables, Guid userId, string roleName, IEnumerable<Guid> userGroupIds, int desktopUserId)
            => SelectionVariableListBySamplePointAndDate.FromSqlRaw(
                    "dbo.sproc_WEB_Selection_Variable_ListBySamplePointAndDate @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8",
                    selectionId,
                    culture,
                    samplePointId,
                    sampleDate,
                    forceAllVariables,
                    userId,
                    roleName,
                    string.Join(",", userGroupIds),
                    desktopUserId)
                .ToList();

        public SelectionDateRangeResult? GetSelectionDateRange(int startDateOption, int startDateMultiple, int startDateUnitId, DateTime? startDateFixed, int endDateOption, int endDateMultiple, int endDateUnitId, DateTime? endDateFixed)
            => SelectionDateRangeResults.FromSqlRaw(
                    "dbo.usp_Selection_LoadDateRange @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7",
                    startDateOption,
                    startDateMultiple,
                    startDateUnitId,
                    endDateOption,
                    endDateMultiple,
                    endDateUnitId,
                    startDateFixed,
                    endDateFixed)
                .ToList()
                .FirstOrDefault();

        /// <summary>
        /// Returns every row the name check produces. Both values go through named, typed
        /// parameters.
        /// </summary>
        public IEnumerable<CheckSelectionNameResult> CheckSelectionName(int selectionId, string name)
            => CheckSelectionNameResults.FromSqlRaw(
                    "dbo.usp_Selection_CheckName @plSelectionID, @psName",
                    CreateSqlParameter("plSelectionID", selectionId, SqlDbType.Int),
                    CreateSqlParameter("psName", name, SqlDbType.NVarChar))
                .ToList();

        public int CountSelections(Guid userId, string roleName, IEnumerable<Guid> userGroupIds, int desktopUserId)
            => CountSelectionsForUserResult.FromSqlRaw(
                    "dbo.usp_Selection_CountForUser @p0, @p1, @p2, @p3",
                    userId,
                    roleName,
                    string.Join(",", userGroupIds),
                    desktopUserId)
                .AsEnumerable()
                .FirstOrDefault()
                ?.SelectionCount ?? 0;

        /// <summary>
        /// Returns the folder id as written back by the procedure. The caller's folderId is sent in
        /// and replaced by whatever the procedure assigns.
        /// </summary>
        public int usp_SelectionFolder_Save(int folderId, string name)
        {
            // This single parameter carries the folder id both into and out of the procedure.
            var folderIdParam = CreateSqlParameter("plSelectionFolderID", folderId, SqlDbType.Int);
            // InputOutput is needed so the provider copies the procedure's value back into
            // folderIdParam.Value.
            folderIdParam.Direction = ParameterDirection.InputOutput;
            // The command text uses OUT, which SQL Server accepts the same as OUTPUT.
            Database.ExecuteSqlRaw(
                    "dbo.usp_SelectionFolder_Save @plSelectionFolderID OUT, @psFolder",
                    folderIdParam,
                    CreateSqlParameter("psFolder", name, SqlDbType.NVarChar));
            // Read after execution; a DBNull output would make this cast throw.
            return (int)folderIdParam.Value;
        }

        public void usp_SelectionFolder_AddSelection(int folderId, int selectionId, UpdateUserId updateUserId)
            => Database.ExecuteSqlRaw(
                    "dbo.usp_SelectionFolder_AddSelection @plSelectionFolderID, @plSelectionID, @plUpdateUserID",
                    CreateSqlParameter("plSelectionFolderID", folderId, SqlDbType.Int),
                    CreateSqlParameter("plSelectionID", selectionId, SqlDbType.Int),
                    CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int));

        /// <summary>
        /// Sends only the folder id, with no update-user parameter.
        /// </summary>
        public void usp_SelectionFolder_Delete(int folderId)
            => Database.ExecuteSqlRaw(
                    "usp_SelectionFolder_Delete @plSelectionFolderID",
                    CreateSqlParameter("plSelectionFolderID", folderId, SqlDbType.Int));

        /// <summary>
        /// Takes the same three parameters as usp_SelectionFolder_AddSelection, in the same order.
        /// </summary>
        public void usp_SelectionFolder_RemoveSelection(int folderId, int selectionId, UpdateUserId updateUserId)
            => Database.ExecuteSqlRaw(
                    "dbo.usp_SelectionFolder_RemoveSelection @plSelectionFolderID, @plSelectionID, @plUpdateUserID",
                    CreateSqlParameter("plSelectionFolderID", folderId, SqlDbType.Int),
                    CreateSqlParameter("plSelectionID", selectionId, SqlDbType.Int),
                    CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int));

        /// <summary>
        /// Group ids travel as one comma-joined NVarChar list, for example ids 3, 7 and 12 become
        /// "3,7,12". pbIterate carries addSamplePointsInGroup and pbClearFirst carries
        /// clearExisting, both as Bit.
        /// </summary>
        public void sp_SelectionAddGroups(int selectionId, IEnumerable<int> samplePointGroupIds, bool addSamplePointsInGroup, bool clearExisting, UpdateUserId updateUserId)
            => Database.ExecuteSqlRaw(
                    "dbo.sp_SelectionAddGroups @plSelectionID, @psItemList, @pbIterate, @pbClearFirst, @plUpdateUserID",
                    CreateSqlParameter("plSelectionID", selectionId, SqlDbType.Int),
                    CreateSqlParameter("psItemList", string.Join(",", samplePointGroupIds), SqlDbType.NVarChar),
                    CreateSqlParameter("pbIterate", addSamplePointsInGroup, SqlDbType.Bit),
                    CreateSqlParameter("pbClearFirst", clearExisting, SqlDbType.Bit),
                    CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int));

        public void sp_SelectionAddSites(int selectionId, IEnumerable<int> siteIds, bool addSamplePointsInSite, bool clearExisting, UpdateUserId updateUserId)
            => Database.ExecuteSqlRaw(
                    "dbo.sp_SelectionAddSites @plSelectionID, @psItemList, @pbIterate, @pbClearFirst, @plUpdateUserId",
                    CreateSqlParameter("plSelectionID", selectionId, SqlDbType.Int),
                    CreateSqlParameter("psItemList", string.Join(",", siteIds), SqlDbType.NVarChar),
                    CreateSqlParameter("pbIterate", addSamplePointsInSite, SqlDbType.Bit),
                    CreateSqlParameter("pbClearFirst", clearExisting, SqlDbType.Bit),
                    CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int));

        /// <summary>
        /// Takes no iterate flag; only the id list, the clear flag and the update user are sent.
        /// </summary>
        public void SelectionAddDataSources(int selectionId, IEnumerable<int> dataSourceIds, bool clearExisting, UpdateUserId updateUserId)
            => Database.ExecuteSqlRaw(
                    "dbo.sp_SelectionAddSources @plSelectionID, @psItemList, @pbClearFirst, @plUpdateUserID",
                    CreateSqlParameter("plSelectionID", selectionId, SqlDbType.Int),
                    CreateSqlParameter("psItemList", string.Join(",", dataSourceIds), SqlDbType.NVarChar),
                    CreateSqlParameter("pbClearFirst", clearExisting, SqlDbType.Bit),
                    CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int));

        public void SelectionAddDataSourceFamilies(int selectionId, IEnumerable<int> dataSourceFamilyIds, bool addDataSourcesInFamily, UpdateUserId updateUserId)
            => Database.ExecuteSqlRaw(
                    "dbo.usp_Selection_AddSourceFamilies @plSelectionID, @psItemList, @pbIterate, @plUpdateUserID",
                    CreateSqlParameter("plSelectionID", selectionId, SqlDbType.Int),
                    CreateSqlParameter("psItemList", string.Join(",", dataSourceFamilyIds), SqlDbType.NVarChar),
                    CreateSqlParameter("pbIterate", addDataSourcesInFamily, SqlDbType.Bit),
                    CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int));

        public void SelectionRemoveAllDataSourceFamilies(int selectionId, bool removeDataSourcesInFamily, UpdateUserId updateUserId)
            => Database.ExecuteSqlRaw(
                    "dbo.sp_SelectionRemoveAllSourceFamilies @plSelectionID, @pbIterate, @plUpdateUserID",
                    CreateSqlParameter("plSelectionID", selectionId, SqlDbType.Int),
                    CreateSqlParameter("pbIterate", removeDataSourcesInFamily, SqlDbType.Bit),
                    CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int));

        public void sp_SelectionAddVariables(int selectionId, IEnumerable<int> variableIds, bool clearExisting, UpdateUserId updateUserId)
            => Database.ExecuteSqlRaw(
                    "dbo.sp_SelectionAddVariables @plSelectionID, @psItemList, @pbClearFirst, @plUpdateUserID",
                    CreateSqlParameter("plSelectionID", selectionId, SqlDbType.Int),
                    CreateSqlParameter("psItemList", string.Join(",", variableIds), SqlDbType.NVarChar),
                    CreateSqlParameter("pbClearFirst", clearExisting, SqlDbType.Bit),
                    CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int));

        /// <summary>
        /// Same parameter layout as sp_SelectionAddVariables, with sample point ids in the list.
        /// </summary>
        public void sp_SelectionAddSamplePoints(int selectionId, IEnumerable<int> samplePointIds, bool clearExisting, UpdateUserId updateUserId)
            => Database.ExecuteSqlRaw(
                    "dbo.sp_SelectionAddSamplePoints @plSelectionID, @psItemList, @pbClearFirst, @plUpdateUserID",
                    CreateSqlParameter("plSelectionID", selectionId, SqlDbType.Int),
                    CreateSqlParameter("psItemList", string.Join(",", samplePointIds), SqlDbType.NVarChar),
                    CreateSqlParameter("pbClearFirst", clearExisting, SqlDbType.Bit),
                    CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int));

        public void sp_SelectionAddSuites(int selectionId, IEnumerable<int> suiteIds, bool addVariablesInSuite, bool clearExisting, UpdateUserId updateUserId)
            => Database.ExecuteSqlRaw(
                    "dbo.sp_SelectionAddSuites @plSelectionID, @psItemList, @pbIterate, @pbClearFirst, @plUpdateUserID",
                    CreateSqlParameter("plSelectionID", selectionId, SqlDbType.Int),
                    CreateSqlParameter("psItemList", string.Join(",", suiteIds), SqlDbType.NVarChar),
                    CreateSqlParameter("pbIterate", addVariablesInSuite, SqlDbType.Bit),
                    CreateSqlParameter("pbClearFirst", clearExisting, SqlDbType.Bit),
                    CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int));

        public void usp_Selection_AddSampleTypes(int selectionId, IEnumerable<int> sampleTypeIds, bool clearExisting, UpdateUserId updateUserId)
            => Database.ExecuteSqlRaw(
                    "dbo.usp_Selection_AddSampleTypes @plSelectionID, @psItemList, @pbClearFirst, @plUpdateUserID",
                    CreateSqlParameter("plSelectionID", selectionId, SqlDbType.Int),
                    CreateSqlParameter("psItemList", string.Join(",", sampleTypeIds), SqlDbType.NVarChar),
                    CreateSqlParameter("pbClearFirst", clearExisting, SqlDbType.Bit),
                    CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int));

        public IEnumerable<tblSelectionOutputFilter> GetSelectionOutputFilters(int selectionId)
            => tblSelectionOutputFilters.FromSqlRaw(
                    "dbo.usp_Selection_ListOutputFilter @p0",
                    selectionId)
                .ToList();
    }
}
