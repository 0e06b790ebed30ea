/*
 * Wraps the selection stored procedures for this context. Link and unlink calls run through
 * ExecuteSqlRaw with values bound in order as @p0, @p1 and @p2. The readers query keyless result
 * sets with FromSqlRaw, and some of them project the rows down to plain ids. BuildSelectionsModel
 * declares those result types as keyless and sets the key and relationship for the two selection
 * tables.
 */
using RENBEBEX.DAL.Entities.Selections;
using RENBEBEX.DAL.Enums;
using RENBEBEX.DAL.Results.Objects;
using RENBEBEX.DAL.Results.Selections;
using RENBEBEX.DAL.Results.Variables;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace RENBEBEX.DAL;

public partial class DataDBContext : DbContext
{
    #region Link Selection Data

    public void LinkSiteGroupToSelection(int selectionId, int siteGroupId, UpdateUserId updateUserId)
    {
        // ExecuteSqlRaw binds the trailing arguments by position as @p0, @p1 and @p2, so their
        // order must match the procedure's parameter order. The enum is cast so that the procedure
        // receives its integer value.
        Database.ExecuteSqlRaw("dbo.usp_Selection_LinkSiteGroup @p0, @p1, @p2", selectionId, siteGroupId, (int)updateUserId);
    }

    public void UnlinkSiteGroupFromSelection(int selectionId, int siteGroupId, UpdateUserId updateUserId)
    {
        // Uses the same argument order as LinkSiteGroupToSelection: selection, site group, then
        // user.
        Database.ExecuteSqlRaw("dbo.usp_Selection_UnlinkSiteGroup @p0, @p1, @p2", selectionId, siteGroupId, (int)updateUserId);
    }

    #endregion

    #region Selection - Return Datasets Only

    public IEnumerable<SelectionSamplePointListResult> GetSamplePointsForSelection(int selectionId)
    {
        // The parameter name matches the @plSelectionID placeholder in the command text below.
        var p = CreateSqlParameter("plSelectionID", selectionId, SqlDbType.Int);
        // ToList runs the procedure at once. EF Core cannot compose further LINQ over a
        // stored-procedure call, so the caller gets the materialized rows.
        return SelectionSamplePointListResult.FromSqlRaw("dbo.usp_Selection_ListSamplePoints @plSelectionID", p).ToList();
    }

    public IEnumerable<int> GetSamplePointGroupsForSelection(int selectionId)
    {
        var p = CreateSqlParameter("plSelectionID", selectionId, SqlDbType.Int);
        // The projection to lGroupId runs in memory after ToList, because a Select over the raw
        // EXEC could not be translated. Enumerating the result more than once re-projects the list
        // but does not re-run the query.
        return SelectionSamplePointGroupListResult.FromSqlRaw("dbo.usp_Selection_ListSamplePointGroups @plSelectionID", p).ToList().Select(x => x.lGroupId);
    }
    
    /// <summary>
    /// Unlike the other readers, the selection id here is nullable, and it is passed straight
    /// through to the procedure.
    /// </summary>
    public IEnumerable<int> usp_Lists_Selection_Suites(int? plSelectionID)
    {
        var p = CreateSqlParameter("plSelectionID", plSelectionID, SqlDbType.Int);
        return SelectionSuiteResult.FromSqlRaw("dbo.usp_Lists_Selection_Suites @plSelectionID", p).ToList().Select(x => x.lSuiteID);
    }

    #endregion

    #region SamplePointTypes

    public  IEnumerable<IdResult> GetSamplePointTypesForSelection(int selectionId)
    {
        // Reads through the shared Ids set, so each row comes back only as an IdResult rather than
        // a selection-specific type.
        return Ids.FromSqlRaw("dbo.usp_Selection_LinkedSamplePointTypes @p0", selectionId).ToList();
    }

    public void LinkSamplePointTypeToSelection(int selectionId, int samplePointTypeId, UpdateUserId updateUserId)
    {
        // The arguments are bound by position in the order selection, sample point type, then
        // user.
        Database.ExecuteSqlRaw("dbo.usp_Selection_LinkSamplePointType @p0, @p1, @p2", selectionId, samplePointTypeId, (int)updateUserId);
    }

    public void UnlinkSamplePointTypeFromSelection(int selectionId, int samplePointTypeId, UpdateUserId updateUserId)
    {
        // Uses the same positional order as LinkSamplePointTypeToSelection.
        Database.ExecuteSqlRaw("dbo.usp_Selection_UnlinkSamplePointType @p0, @p1, @p2", selectionId, samplePointTypeId, (int)updateUserId);
    } 
    #endregion

    #region Build Model

    /// <summary>
    /// EF Core needs every entity type either to have a key or to be marked HasNoKey. Marking these
    /// procedure result shapes keyless lets FromSqlRaw materialize them, but they cannot be tracked
    /// or saved.
    /// </summary>
    private void BuildSelectionsModel(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<CheckSelectionNameResult>().HasNoKey();
        modelBuilder.Entity<SelectionAssociatedPrincipalitiesResult>().HasNoKey();
        modelBuilder.Entity<SelectionFolderSelectionResult>().HasNoKey();
        modelBuilder.Entity<SelectionFolderWithSelectionsResult>().HasNoKey();
        modelBuilder.Entity<SelectionListDataSourceResult>().HasNoKey();
        modelBuilder.Entity<sproc_WEB_Selection_CurrentSelectionRow_Result>().HasNoKey();
        modelBuilder.Entity<sproc_WEB_Selection_Data_Paged_Result>().HasNoKey();
        modelBuilder.Entity<sproc_WEB_Selection_KML_Result>().HasNoKey();
        modelBuilder.Entity<sproc_WEB_Selection_List_SamplePoint_Result>().HasNoKey();
        modelBuilder.Entity<sproc_WEB_Selection_Site_List_Result>().HasNoKey();
        modelBuilder.Entity<sproc_WEB_Selection_Summary_Fast_Result>().HasNoKey();
        modelBuilder.Entity<SelectionVariableBySamplePointAndDateResult>().HasNoKey();
        modelBuilder.Entity<ufnSelectedSiteList_Result>().HasNoKey();
        modelBuilder.Entity<CheckDeleteResult>().HasNoKey();
        modelBuilder.Entity<usp_Selection_Details_Result>().HasNoKey();
        modelBuilder.Entity<usp_Selection_LoadSkipUpdate_Result>().HasNoKey();
        modelBuilder.Entity<usp_SelectionsAndFolders_ListForUsers_Result>().HasNoKey();
        modelBuilder.Entity<CountSelectionsForUserResult>().HasNoKey();
        modelBuilder.Entity<SelectionSaveFromCurrentResult>().HasNoKey();
        modelBuilder.Entity<SelectionSamplePointResult>().HasNoKey();
        modelBuilder.Entity<SelectionSamplePointListResult>().HasNoKey();
        modelBuilder.Entity<SelectionSamplePointGroupListResult>().HasNoKey();
        modelBuilder.Entity<SelectionVariableResult>().HasNoKey();
        modelBuilder.Entity<GetTempSelectionForWebLoginResult>().HasNoKey();
        modelBuilder.Entity<SelectionCountResult>().HasNoKey();
        modelBuilder.Entity<SelectionDerivedGroupResult>().HasNoKey();
        modelBuilder.Entity<SelectionDerivedSiteResult>().HasNoKey();
        modelBuilder.Entity<SelectionDerivedSuiteResult>().HasNoKey();
        modelBuilder.Entity<SelectionGroupResult>().HasNoKey();
        modelBuilder.Entity<SelectionDataSourceResult>().HasNoKey();
        modelBuilder.Entity<SelectionDataSourceFamilyResult>().HasNoKey();
        modelBuilder.Entity<SelectionSiteResult>().HasNoKey();
        modelBuilder.Entity<SelectionSuiteResult>().HasNoKey();
        modelBuilder.Entity<SelectionDataQualifierResult>().HasNoKey();
        modelBuilder.Entity<SelectionSampleTypeResult>().HasNoKey();

        // This composite key makes the pair of selection id and suite id the identity of a tracked
        // row, so two rows with the same pair conflict in the change tracker.
        modelBuilder.Entity<tblSelectedSuite>().HasKey(e => new { e.lSelectionID, e.lSuiteID });

        // This is a one-to-many link from a selection to its obligation conditions through
        // lSelectionID, with each condition pointing back through tblSelection.
        modelBuilder.Entity<tblSelection>()
            .HasMany(e => e.tblObligationConditions)
            .WithOne(e => e.tblSelection)
            .HasForeignKey(e => e.lSelectionID);

        modelBuilder.Entity<SelectionDateRangeResult>().HasNoKey();
    }
    #endregion
}
