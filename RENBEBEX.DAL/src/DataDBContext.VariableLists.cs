/*
 * Wraps SQL Server stored procedures for variable suites, variables, units, audit history and
 * group–suite links as methods on the EF Core context. Read methods pass arguments either as named
 * SqlParameter lists built with CreateSqlParameter or as positional values that EF Core binds to
 * @p0, @p1 and so on. They run the procedure through FromSqlRaw on one of the context's typed sets
 * and call ToList, so each call executes at once. Write methods use Database.ExecuteSqlRaw and
 * return nothing, except SaveVariableSuite, which reads an output parameter back. The methods
 * share only the context and its connection, and need no particular call order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using RENBEBEX.DAL.Enums;
using RENBEBEX.DAL.Results.Datums;
using RENBEBEX.DAL.Results.Objects;
using RENBEBEX.DAL.Results.Variables;

namespace RENBEBEX.DAL
{
    public partial class DataDBContext : DbContext
    {
        /// <summary>
        /// Lists suites visible to a user, narrowed by a status filter, with the user's identity,
        /// role, groups and desktop id sent as five named parameters.
        /// </summary>
        public IEnumerable<GetVariableSuiteWithStatusResult> GetVariableSuitesForUserWithStatusFilter(int statusFilter, Guid userId, string roleName, IEnumerable<Guid> userGroups, int desktopUserId)
        {
            // The group Guids are flattened into one comma-separated string for sUserGroupIds. For
            // example, two groups become "guid1,guid2", and an empty sequence becomes an empty
            // string. Placeholders in the EXEC text are unnamed, so the procedure binds them by
            // position, and their order in the SQL text must match the procedure's signature.
            var parameters = new List<SqlParameter>
            {
                CreateSqlParameter("pUserId", userId, SqlDbType.UniqueIdentifier),
                CreateSqlParameter("sRoleName", roleName, SqlDbType.NVarChar),
                CreateSqlParameter("sUserGroupIds", string.Join(",", userGroups), SqlDbType.NVarChar),
                CreateSqlParameter("plDesktopUserId", desktopUserId, SqlDbType.Int),
                CreateSqlParameter("plStatusFilterID", statusFilter, SqlDbType.Int)
            };

            // ToList runs the procedure here rather than later. EF Core cannot compose further
            // LINQ over an EXEC statement.
            return GetVariableSuiteWithStatusResults.FromSqlRaw("dbo.usp_Suite_ListForUserAndStatus @pUserId, @sRoleName, @sUserGroupIds, @plDesktopUserId, @plStatusFilterID", parameters.ToArray()).ToList();
        }

        /// <summary>
        /// Lists deleted suites for the given status id, sent as a TinyInt so the byte maps to the
        /// procedure's tinyint argument.
        /// </summary>
        public IEnumerable<DeletedVariableSuiteResult> usp_Suite_ListDeleted(byte? plStatusID)
        {
            var parameters = new List<SqlParameter>
            {
                CreateSqlParameter("plStatusID", plStatusID, SqlDbType.TinyInt)
            };

            return DeletedVariableSuite.FromSqlRaw("dbo.usp_Suite_ListDeleted @plStatusID", parameters.ToArray()).ToList();
        }

        /// <summary>
        /// Both arguments are nullable and are passed through CreateSqlParameter unchanged.
        /// </summary>
        public IEnumerable<usp_Suite_ListSelected_Result> GetVariableSuitesForSelection(int? plSelectionID, int? plStatusFilterID)
        {
            var parameters = new List<SqlParameter>
            {
                CreateSqlParameter("plSelectionID", plSelectionID, SqlDbType.Int),
                CreateSqlParameter("plStatusFilterID", plStatusFilterID, SqlDbType.Int)
            };
    
            return SuiteListSelected.FromSqlRaw("dbo.usp_Suite_ListSelected @plSelectionID, @plStatusFilterID", parameters.ToArray()).ToList();
        }

        /// <summary>
        /// Takes no arguments, so no parameter list is built.
        /// </summary>
        public IEnumerable<VariableSuiteListResult> GetAllVariableSuites()
        {
            return VariableSuite.FromSqlRaw("dbo.sp_ListSuite").ToList();
        }

        public IEnumerable<sp_ListVariable_Result> sp_ListVariable()
        {
            return Variable.FromSqlRaw("dbo.sp_ListVariable").ToList();
        }

        /// <summary>
        /// The three strings are sent as NVarChar exactly as given. Splitting them, and the meaning
        /// of splitOn, are left to the procedure.
        /// </summary>
        public IEnumerable<sp_ListVariableBySelectedSuitesExceptNotSelected_Result> sp_ListVariableBySelectedSuitesExceptNotSelected(string rowIDSelected, string rowIDNOTSelected, string splitOn)
        {
            var parameters = new List<SqlParameter>
            {
                CreateSqlParameter("RowIDSelected", rowIDSelected, SqlDbType.NVarChar),
                CreateSqlParameter("RowIDNOTSelected", rowIDNOTSelected, SqlDbType.NVarChar),
                CreateSqlParameter("SplitOn", splitOn, SqlDbType.NVarChar)
            };

            return VariableBySelectedSuitesExceptNotSelected.FromSqlRaw("dbo.sp_ListVariableBySelectedSuitesExceptNotSelected @RowIDSelected, @RowIDNOTSelected, @SplitOn", parameters.ToArray()).ToList();
        }

        public IEnumerable<LoadVariableResult> GetVariablesBySuite(int suiteId)
        {
            // Passing suiteId as a plain value makes EF Core create a DbParameter named p0, which
            // matches the @p0 placeholder. The value is never concatenated into the SQL text.
            return ListVariable.FromSqlRaw("dbo.usp_Variable_ListBySuite @p0", suiteId).ToList();
        }

        /// <summary>
        /// The trailing comma in the initializer is allowed by C# and adds no third parameter.
        /// </summary>
        public IEnumerable<sp_ListVariableBySuiteSelectionOrder_Result> sp_ListVariableBySuiteSelectionOrder(int? plSuiteID, int? plSelectionID)
        {
            var parameters = new List<SqlParameter>
            {
                CreateSqlParameter("plSuiteID", plSuiteID, SqlDbType.Int),
                CreateSqlParameter("plSelectionID", plSelectionID, SqlDbType.Int),
            };

            return VariableBySuiteSelectionOrder.FromSqlRaw("dbo.sp_ListVariableBySuiteSelectionOrder @plSuiteID, @plSelectionID", parameters.ToArray()).ToList();
        }

        /// <summary>
        /// Returns the procedure's rows as a sequence, even though it loads a single suite by id.
        /// </summary>
        public IEnumerable<sp_LoadSuite_Result> sp_LoadSuite(int? plSuiteID)
        {
            var parameters = new List<SqlParameter>
            {
                CreateSqlParameter("plSuiteID", plSuiteID, SqlDbType.Int)
            };

            return Suite.FromSqlRaw("dbo.sp_LoadSuite @plSuiteID", parameters.ToArray()).ToList();
        }

        public IEnumerable<VariableSuiteForVariableResult> GetSuitesForVariable(int variableId)
        {
            var parameters = new List<SqlParameter>
            {
                CreateSqlParameter("plVariableID", variableId, SqlDbType.Int)
            };

            // The SqlParameter is named plVariableID while the placeholder is written
            // @plVariableId.
            return VariableSuiteForVariable.FromSqlRaw("dbo.usp_Suite_ListByVariable @plVariableId", parameters.ToArray()).ToList();
        }

        /// <summary>
        /// Removes a variable from a suite. updateSelectionsEtc is forwarded as the procedure's
        /// third argument.
        /// </summary>
        public void RemoveVariableFromSuite(int variableId, int suiteId, bool updateSelectionsEtc, UpdateUserId updateUserId)
        {
            // The positional order is suiteId then variableId, the reverse of the method's
            // parameter order. The enum is cast to int before it is bound.
            Database.ExecuteSqlRaw("dbo.usp_VariableSuite_RemoveVariable @p0, @p1, @p2, @p3", suiteId, variableId, updateSelectionsEtc, (int)updateUserId);
        }

        /// <summary>
        /// Reuses the ListVariable set and LoadVariableResult shape that GetVariablesBySuite also
        /// uses, but calls a different procedure keyed by variable id.
        /// </summary>
        public IEnumerable<LoadVariableResult> GetVariable(int variableId)
        {
            var parameters = new List<SqlParameter>
            {
                CreateSqlParameter("plVariableID", variableId, SqlDbType.Int)
            };

            return ListVariable.FromSqlRaw("dbo.sp_LoadVariable @plVariableID", parameters.ToArray()).ToList();
        }

        public IEnumerable<DeletedVariableResult> usp_Variable_ListDeleted(byte? plStatusID)
        {
            var parameters = new List<SqlParameter>
            {
                CreateSqlParameter("plStatusID", plStatusID, SqlDbType.TinyInt)
            };

            return DeletedVariable.FromSqlRaw("dbo.usp_Variable_ListDeleted @plStatusID", parameters.ToArray()).ToList();
        }

        /// <summary>
        /// Same shape as GetVariableSuitesForSelection but for variables, with both the selection
        /// and the status filter nullable.
        /// </summary>
        public IEnumerable<usp_Variable_ListSelected_Result> usp_Variable_ListSelected(int? plSelectionID, int? plStatusFilterID)
        {
            var parameters = new List<SqlParameter>
            {
                CreateSqlParameter("plSelectionID", plSelectionID, SqlDbType.Int),
                CreateSqlParameter("plStatusFilterID", plStatusFilterID, SqlDbType.Int)
            };

            return VariableSelected.FromSqlRaw("dbo.usp_Variable_ListSelected @plSelectionID, @plStatusFilterID", parameters.ToArray()).ToList();
        }

        /// <summary>
        /// Binds five positional values in the order user, role, joined group ids, desktop user,
        /// suite. The group Guids are joined with commas, as in
        /// GetVariableSuitesForUserWithStatusFilter.
        /// </summary>
        public IEnumerable<usp_Lists_SuiteVariablesForUser_Result> GetSuiteVariablesForUser(Guid userId, string roleName, IEnumerable<Guid> userGroupIds, int desktopUserId, int suiteId)
        {
            return SuiteVariablesForUser.FromSqlRaw("dbo.usp_Lists_SuiteVariablesForUser @p0, @p1, @p2, @p3, @p4", userId, roleName, string.Join(",", userGroupIds), desktopUserId, suiteId).ToList();
        }

        public IEnumerable<AuditHistoryResult> GetAuditHistoryUnit(int unitId)
        {
            return AuditHistory.FromSqlRaw("dbo.usp_Unit_ListHistoryAudit @p0", unitId).ToList();
        }

        public IEnumerable<AuditHistoryResult> GetAuditHistoryVariable(int variableId)
        {
            return AuditHistory.FromSqlRaw("dbo.usp_Variable_ListHistoryAudit @p0", variableId).ToList();
        }

        public IEnumerable<AuditHistoryResult> GetAuditHistoryVariableSuite(int variableSuiteId)
        {
            return AuditHistory.FromSqlRaw("dbo.usp_Suite_ListHistoryAudit @p0", variableSuiteId).ToList();
        }

        public UnitResult GetUnit(int unitId, string culture)
        {
            // The rows are materialized with ToList before FirstOrDefault. Calling FirstOrDefault
            // on the raw query would make EF Core try to compose over the EXEC and fail. The
            // method returns null when the procedure yields no row, and discards any rows after
            // the first.
            return Unit.FromSqlRaw("dbo.sp_LoadUnit @p0, @p1", unitId, culture).ToList().FirstOrDefault();
        }

        public IEnumerable<UnitResult> GetUnits(string culture)
        {
            return Unit.FromSqlRaw("dbo.sp_ListUnits @p0", culture).ToList();
        }

        /// <summary>
        /// The culture string is sent as NVarChar in a named parameter, unlike GetUnits, which
        /// passes culture positionally.
        /// </summary>
        public IEnumerable<usp_Lists_Variables_Result> usp_Lists_Variables(string psCulture)
        {
            var parameters = new List<SqlParameter>
            {
                CreateSqlParameter("psCulture", psCulture, SqlDbType.NVarChar)
            };

            return Variables.FromSqlRaw("dbo.usp_Lists_Variables @psCulture", parameters.ToArray()).ToList();
        }

        /// <summary>
        /// The argument order here puts culture first, unlike GetSuiteVariablesForUser, and the
        /// EXEC text follows that same order.
        /// </summary>
        public IEnumerable<usp_Lists_VariablesForUser_Result> GetVariablesForUser(string culture, Guid userId, string roleName, IEnumerable<Guid> userGroupIds, int desktopUserId)
        {
            return VariablesForUser.FromSqlRaw("dbo.usp_Lists_VariablesForUser @p0, @p1, @p2, @p3, @p4", culture, userId, roleName, string.Join(",", userGroupIds), desktopUserId).ToList();
        }

        public IEnumerable<sproc_WEB_GroupSuite_List_Result> sproc_WEB_GroupSuite_List(int? groupID)
        {
            var parameters = new List<SqlParameter>
            {
                CreateSqlParameter("GroupID", groupID, SqlDbType.Int)
            };

            return GroupSuite.FromSqlRaw("dbo.sproc_WEB_GroupSuite_List @GroupID", parameters.ToArray()).ToList();
        }

        /// <summary>
        /// Mirrors sproc_WEB_GroupSuite_List with the same GroupID parameter, but reads into the
        /// GroupSuiteListFree set.
        /// </summary>
        public IEnumerable<sproc_WEB_GroupSuite_ListFree_Result> sproc_WEB_GroupSuite_ListFree(int? groupID)
        {
            var parameters = new List<SqlParameter>
            {
                CreateSqlParameter("GroupID", groupID, SqlDbType.Int)
            };

            return GroupSuiteListFree.FromSqlRaw("dbo.sproc_WEB_GroupSuite_ListFree @GroupID", parameters.ToArray()).ToList();
        }

        public IEnumerable<VariableOptionsListResult> GetVariableOptionsList(int variableId, string culture)
        {
            return MDEVariableOptions.FromSqlRaw("dbo.usp_VariableOptions_List @p0, @p1", variableId, culture).ToList();
        }

        /// <summary>
        /// Runs a name check for units. The procedure returns result rows for psCheck, with
        /// plAutoImportID optionally supplied.
        /// </summary>
        public IEnumerable<CheckUnitNameResult> CheckUnitName(string psCheck, int? plAutoImportID)
        {
            var parameters = new List<SqlParameter>
            {
                CreateSqlParameter("psCheck", psCheck, SqlDbType.NVarChar),
                CreateSqlParameter("plAutoImportID", plAutoImportID, SqlDbType.Int)
            };

            return CheckUnit.FromSqlRaw("dbo.usp_CheckName_Unit @psCheck, @plAutoImportID", parameters.ToArray()).ToList();
        }

        /// <summary>
        /// Like CheckUnitName, but also passes a unit id. VariableCheckNameResult here is a set on
        /// the context that shares its name with the element type it returns.
        /// </summary>
        public IEnumerable<VariableCheckNameResult> VariableCheckName(string psCheck, int? plAutoImportID, int? plUnitID)
        {
            var parameters = new List<SqlParameter>
            {
                CreateSqlParameter("psCheck", psCheck, SqlDbType.NVarChar),
                CreateSqlParameter("plAutoImportID", plAutoImportID, SqlDbType.Int),
                CreateSqlParameter("plUnitID", plUnitID, SqlDbType.Int)
            };

            return VariableCheckNameResult.FromSqlRaw("dbo.usp_CheckName_Variable @psCheck, @plAutoImportID, @plUnitID", parameters.ToArray()).ToList();
        }

        /// <summary>
        /// The arguments go in the order suiteId, variableId, flag, user id, matching
        /// RemoveVariableFromSuite. Swapping the two ids would address a different suite or
        /// variable.
        /// </summary>
        public void AddVariableToSuite(int variableId, int suiteId, bool updateAssociations, UpdateUserId updateUserId)
        {
            Database.ExecuteSqlRaw("dbo.usp_VariableSuite_AddVariable @p0, @p1, @p2, @p3", suiteId, variableId, updateAssociations, (int)updateUserId);
        }

        /// <summary>
        /// Unlike RemoveVariableFromSuite, this deletes the suite itself, tagging it with the
        /// caller's user id and a status byte sent as TinyInt.
        /// </summary>
        public void RemoveVariableSuite(int suiteId, UpdateUserId updateUserId, byte statusId)
        {
            var parameters = new List<SqlParameter>
            {
                CreateSqlParameter("plSuiteID", suiteId, SqlDbType.Int),
                CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int),
                CreateSqlParameter("plStatusID", statusId, SqlDbType.TinyInt)
            };

            Database.ExecuteSqlRaw("dbo.sp_DeleteSuite @plSuiteID, @plUpdateUserID, @plStatusID", parameters.ToArray());
        }

        /// <summary>
        /// The variable id and status are nullable here, while RemoveVariableSuite takes
        /// non-nullable values.
        /// </summary>
        public void RemoveVariable(int? variableId, UpdateUserId updateUserId, byte? statusId)
        {
            var parameters = new List<SqlParameter>
            {
                CreateSqlParameter("plVariableID", variableId, SqlDbType.Int),
                CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int),
                CreateSqlParameter("plStatusID", statusId, SqlDbType.TinyInt)
            };

            Database.ExecuteSqlRaw("dbo.sp_DeleteVariable @plVariableID, @plUpdateUserID, @plStatusID", parameters.ToArray());
        }

        public int SaveVariableSuite(int suiteId, string longName, string shortName, UpdateUserId updateUserId, string comment, int sampleTypeId, string udf1, string udf2, string udf3, string udf4, string udf5)
        {
            // The suite id is both sent and received through this parameter. The caller reads the
            // result from this object after execution.
            var returnValue = CreateSqlParameter("plSuiteID", suiteId, SqlDbType.Int);
            // InputOutput lets the procedure overwrite @plSuiteID. The matching "out" keyword in
            // the EXEC text below is also needed for SQL Server to return the value.
            returnValue.Direction = ParameterDirection.InputOutput;

            var parameters = new List<SqlParameter>
            {
                returnValue,
                CreateSqlParameter("psLongName", longName, SqlDbType.NVarChar),
                CreateSqlParameter("psShortName", shortName, SqlDbType.NVarChar),
                CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int),
                CreateSqlParameter("psComment", comment, SqlDbType.NVarChar),
                CreateSqlParameter("plSampleTypeID", sampleTypeId, SqlDbType.Int),
                CreateSqlParameter("psUDF1", udf1, SqlDbType.NVarChar),
                CreateSqlParameter("psUDF2", udf2, SqlDbType.NVarChar),
                CreateSqlParameter("psUDF3", udf3, SqlDbType.NVarChar),
                CreateSqlParameter("psUDF4", udf4, SqlDbType.NVarChar),
                CreateSqlParameter("psUDF5", udf5, SqlDbType.NVarChar)
            };
            
            // The parameters bind positionally, so the order of placeholders in this string, not
            // the list order, must follow the procedure's signature.
            Database.ExecuteSqlRaw("dbo.sp_SaveSuite @plSuiteID out, @psLongName, @psShortName, @plUpdateUserID, @psComment, @plSampleTypeID, @psUDF1, @psUDF2, @psUDF3, @psUDF4, @psUDF5", parameters.ToArray());
            // Unboxes whatever the procedure left in @plSuiteID. If it returned DBNull, this cast
            // throws InvalidCastException.
            return (int)returnValue.Value;
        }
    }
}
