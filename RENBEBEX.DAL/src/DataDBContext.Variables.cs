/*
 * Declares the variable, suite and unit sets on the context and wraps procedures that read
 * variable data. Each method binds its arguments, runs a procedure through FromSqlRaw on a result
 * set and calls ToList, so the rows are read before it returns. The two association lookups share
 * the ListAssociations set and differ only in the procedure they call. Of the sets declared here,
 * only GetVariableWithStatusResults is queried in this file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RENBEBEX.DAL.Entities.Variables;
using RENBEBEX.DAL.Entities.VariableSuites;
using RENBEBEX.DAL.Results.Objects;
using RENBEBEX.DAL.Results.Variables;
using Microsoft.EntityFrameworkCore;
using tblVariableType = RENBEBEX.DAL.Entities.Variables.tblVariableType;

namespace RENBEBEX.DAL;

public partial class DataDBContext
{
    public DbSet<GetVariableWithStatusResult> GetVariableWithStatusResults { get; set; }
    
    public DbSet<GetVariableSuiteWithStatusResult> GetVariableSuiteWithStatusResults { get; set; }
    
    public DbSet<DeletedVariableSuiteResult> DeletedVariableSuite { get; set; }
    
    public DbSet<usp_Suite_ListSelected_Result> SuiteListSelected { get; set; }

    public DbSet<VariableSuiteListResult> VariableSuite { get; set; }

    public DbSet<sp_ListVariable_Result> Variable { get; set; }

    public DbSet<sp_ListVariableBySelectedSuitesExceptNotSelected_Result> VariableBySelectedSuitesExceptNotSelected { get; set; }

    public DbSet<sp_ListVariableBySuiteSelectionOrder_Result> VariableBySuiteSelectionOrder { get; set; }

    public DbSet<sp_LoadSuite_Result> Suite { get; set; }

    public DbSet<VariableSuiteForVariableResult> VariableSuiteForVariable { get; set; }

    public DbSet<LoadVariableResult> ListVariable { get; set; }

    public DbSet<DeletedVariableResult> DeletedVariable { get; set; }

    public DbSet<VariableIdResult> VariableIds { get; set; }

    public DbSet<ResolveVariableResult> ValidateVariable { get; set; }

    public DbSet<usp_Lists_VariablesForUser_Result> VariablesForUser { get; set; }

    public DbSet<usp_Lists_Variables_Result> Variables { get; set; }

    public DbSet<UnitResult> Unit { get; set; }
    
    public DbSet<usp_Lists_SuiteVariablesForUser_Result> SuiteVariablesForUser { get; set; }

    public DbSet<sproc_WEB_GroupSuite_List_Result> GroupSuite { get; set; }
    public DbSet<sproc_WEB_GroupSuite_ListFree_Result> GroupSuiteListFree { get; set; }

    public DbSet<VariableOptionsListResult> MDEVariableOptions { get; set; }

    public DbSet<tblWeb_MDE_VariableOptions> Web_MDE_VariableOptions { get; set; }

    /// <summary>
    /// tblVariableType resolves through the using alias to the type in
    /// RENBEBEX.DAL.Entities.Variables rather than through the other imported namespaces.
    /// </summary>
    public DbSet<tblVariableType> tblVariableTypes { get; set; }

    public DbSet<tblVariable> tblVariables { get; set; }

    public DbSet<Unit> Units { get; set; }

    public DbSet<tblSuite> tblSuites { get; set; }

    public DbSet<VariableIdResult> VariableIdResult { get; set; }

    public DbSet<VariableCheckNameResult> VariableCheckNameResult { get; set; }

    public DbSet<CheckUnitNameResult> CheckUnit { get; set; }

    /// <summary>
    /// Returns a list of objects associated with a variable
    /// </summary>
    public IEnumerable<ListAssociationsResult> GetVariableAssociations(int variableId)
    {
        // variableId is bound to @p0, and the rows come back in the shape of
        // ListAssociationsResult.
        return ListAssociations.FromSqlRaw(
                "dbo.usp_Variable_ListAssociations @p0",
                variableId)
            .ToList();
    }

    /// <summary>
    /// Returns a list of objects associated with a variable suite
    /// </summary>
    public IEnumerable<ListAssociationsResult> GetVariableSuiteAssociations(int variableSuiteId)
    {
        // Uses the same result set as GetVariableAssociations, so both procedures must return
        // columns that map onto ListAssociationsResult.
        return ListAssociations.FromSqlRaw(
                "dbo.usp_Suite_ListAssociations @p0",
                variableSuiteId)
            .ToList();
    }

    /// <summary>
    ///  Lists variables with status
    /// </summary>
    public IEnumerable<GetVariableWithStatusResult> GetVariablesForUserWithStatusFilter(
        int statusFilter,
        string cultureName,
        Guid userId,
        string roleName,
        IEnumerable<Guid> userGroups,
        int desktopUserId)
    {
        // These SqlParameters are named, and the command text refers to them by those names.
        var cultureParam = CreateSqlParameter("psCulture", cultureName, SqlDbType.NVarChar);
        // Holds userId and binds to @pUserId.
        var existingSuiteIdParam = CreateSqlParameter("pUserId", userId, SqlDbType.UniqueIdentifier);
        var roleParam = CreateSqlParameter("sRoleName", roleName, SqlDbType.NVarChar);
        // The group Guids are joined with commas into one NVarChar value, so two groups give
        // "guidA,guidB" and an empty list gives an empty string; a null list makes string.Join
        // throw ArgumentNullException.
        var userGroupsParam = CreateSqlParameter("sUserGroupIds", string.Join(',', userGroups), SqlDbType.NVarChar);
        var desktopUseridParam = CreateSqlParameter("plDesktopUserId", desktopUserId, SqlDbType.Int);
        // statusFilter is passed through unchanged; the procedure decides what each value means.
        var statusFilterParam = CreateSqlParameter("plStatusFilterID", statusFilter, SqlDbType.Int);

        // The result rows are materialized as GetVariableWithStatusResult through ToList before
        // the method returns.
        return GetVariableWithStatusResults.FromSqlRaw(
                "dbo.usp_Variable_ListForUserAndStatus @psCulture, @pUserId, @sRoleName, @sUserGroupIds,@plDesktopUserId, @plStatusFilterID",
                cultureParam,
                existingSuiteIdParam,
                roleParam,
                userGroupsParam,
                desktopUseridParam,
                statusFilterParam)
            .ToList();
    }

}
