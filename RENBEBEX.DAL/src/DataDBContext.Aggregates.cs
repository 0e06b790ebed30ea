/*
 * Part of an EF Core DbContext that sets up the model for action-plan and aggregate
 * stored-procedure results, and wraps the stored procedures for aggregates, their links to
 * calculation suites, sample point groups, data sources, sample types and filter strings, and
 * aliases. Read methods run a procedure through FromSqlRaw on a DbSet of a keyless result type and
 * materialise the rows at once with ToList. Write methods go through Database.ExecuteSqlRaw and
 * discard the affected-row count. Values are bound either positionally as @p0, @p1… or as named
 * SqlParameters built by CreateSqlParameter, so none are spliced into the SQL text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using RENBEBEX.DAL.Enums;
using RENBEBEX.DAL.Entities.ActionCentre;
using RENBEBEX.DAL.Results.ActionCentre;
using RENBEBEX.DAL.Results.Calculations;
using RENBEBEX.DAL.Results.CustomForms;
using RENBEBEX.DAL.Results.Datums;
using RENBEBEX.DAL.Results.Objects;
using RENBEBEX.DAL.Results.Selections;
using RENBEBEX.DAL.Results.Aliases;
using System.Data;

namespace RENBEBEX.DAL;

public partial class DataDBContext : DbContext
{
    /// <summary>
    /// Declares the procedure result types as keyless so EF Core can map rows that have no primary
    /// key; such types are never change-tracked. It then wires the action-plan tables into
    /// one-to-many relationships.
    /// </summary>
    private void BuildActionCentreModel(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<ThresholdBreachForActionPlanResult>().HasNoKey();
        modelBuilder.Entity<ActionPlanTypeResult>().HasNoKey();
        modelBuilder.Entity<ActionPlanListResult>().HasNoKey();
        modelBuilder.Entity<ActionPlanProgressResult>().HasNoKey();
        modelBuilder.Entity<BreachActionPlanResult>().HasNoKey();
        modelBuilder.Entity<ThresholdBreachForActionPlanResult>().HasNoKey();
        modelBuilder.Entity<usp_ActionCentre_BreachesForActionPlanSitesLast24Month_Result>().HasNoKey();
        modelBuilder.Entity<usp_ActionCentre_BreachList_Result>().HasNoKey();
        modelBuilder.Entity<usp_ActionCentre_ListPlansIncludeLowestStatusID_Result>().HasNoKey();
        modelBuilder.Entity<ActionPlanTaskResult>().HasNoKey();
        modelBuilder.Entity<ActionPlanTaskForUserResult>().HasNoKey();

        // Each task must belong to a plan through lActionPlanID, and deleting a plan cascades to
        // its tasks.
        modelBuilder.Entity<tblActionPlan>().HasMany(e => e.tblActionPlanTasks).WithOne(e => e.tblActionPlan)
            .HasForeignKey(e => e.lActionPlanID).IsRequired().OnDelete(DeleteBehavior.Cascade);
        // The same cascade applies from task status to tasks, so deleting a status row also
        // removes every task that references it.
        modelBuilder.Entity<tblActionPlanTaskStatu>().HasMany(e => e.tblActionPlanTasks)
            .WithOne(e => e.tblActionPlanTaskStatu).HasForeignKey(e => e.lActionPlanTaskStatusID).IsRequired()
            .OnDelete(DeleteBehavior.Cascade);
        modelBuilder.Entity<tblActionPlanType>().HasMany(e => e.tblActionPlans).WithOne(e => e.tblActionPlanType)
            .HasForeignKey(e => e.lActionPlanTypeID).IsRequired().OnDelete(DeleteBehavior.Cascade);
        // IsRequired comes before HasForeignKey here, but both configure the same relationship, so
        // lActionPlanTypeTaskID is still the required key.
        modelBuilder.Entity<tblActionPlanTypeTask>().HasMany(e => e.tblActionPlanTasks)
            .WithOne(e => e.tblActionPlanTypeTask).IsRequired().OnDelete(DeleteBehavior.Cascade)
            .HasForeignKey(e => e.lActionPlanTypeTaskID);
        // With cascade delete on these two links, deleting a custom form or a user also deletes
        // the tasks that point to it.
        modelBuilder.Entity<tblActionPlanTask>().HasOne(e => e.tblCustomForm).WithMany(e => e.ActionPlanTasks)
            .OnDelete(DeleteBehavior.Cascade).HasForeignKey(e => e.lCustomFormID);
        modelBuilder.Entity<tblActionPlanTask>().HasOne(e => e.tblUser).WithMany(e => e.ActionPlanTasks)
            .OnDelete(DeleteBehavior.Cascade).HasForeignKey(e => e.lUserID);
    }

    public DbSet<sp_List_Aggregate_Result> Aggregate { get; set; }
    public DbSet<DeletedAggregateResult> DeletedAggregateResults { get; set; }
    public DbSet<AggregateResult> AggregateResults { get; set; }
    public DbSet<AggregateFrequencyResult> AggregateFrequencyResults { get; set; }
    public DbSet<AggregateSamplePointGroupResult> AggregateSamplePointGroupResults { get; set; }
    public DbSet<AggregateDataSourceResult> AggregateDataSourceResults { get; set; }
    public DbSet<AggregateSampleTypeResult> AggregateSampleTypeResults { get; set; }
    public DbSet<AggregateFilterStringResult> AggregateFilterStringResults { get; set; }

    public IEnumerable<AuditHistoryResult> GetAuditHistoryAggregate(int aggregateId, string culture)
    {
        return AuditHistory.FromSqlRaw("dbo.usp_Aggregate_ListHistoryAudit @p0, @p1", aggregateId, culture).ToList();
    }

    public IEnumerable<sp_List_Aggregate_Result> GetAggregates(bool excludeInactive)
    {
        return Aggregate.FromSqlRaw("dbo.sp_List_Aggregate @p0", excludeInactive).ToList();
    }

    public IEnumerable<DeletedAggregateResult> GetDeletedAggregates()
    {
        return DeletedAggregateResults.FromSqlRaw("dbo.usp_Aggregate_ListDeleted").ToList();
    }

    public IEnumerable<CalculationSuiteAggregateResult> GetAggregatesForCalculationSuite(int calculationSuiteId)
    {
        return CalculationSuiteAggregateResults
            .FromSqlRaw("dbo.usp_Aggregate_ListByCalcSuite @p0", calculationSuiteId).ToList();
    }

    /// <summary>
    /// This and RemoveAggregateForCalculationSuite take the same argument pair in the same order,
    /// suite first and aggregate second.
    /// </summary>
    public void AddAggregateForCalculationSuite(int calculationSuiteId, int aggregateId)
    {
        Database.ExecuteSqlRaw("dbo.sp_AddCalcSuiteAggregateLink @p0, @p1", calculationSuiteId, aggregateId);
    }

    public void RemoveAggregateForCalculationSuite(int calculationSuiteId, int aggregateId)
    {
        Database.ExecuteSqlRaw("dbo.sp_RemoveCalcSuiteAggregateLink @p0, @p1", calculationSuiteId, aggregateId);
    }

    /// <summary>
    /// A single procedure call both creates and updates. Every argument becomes a typed, named
    /// parameter, and the aggregate id travels both ways, so callers get back the id the procedure
    /// settled on. For example, pass 0 for a new row and receive the id the procedure assigns.
    /// </summary>
    public int SaveAggregate(int id, string name, int function, DateTime from,
        DateTime to, int frequency, int variableId, int targetVariableId, int cycle, int cycleFrom,
        int cycleTo, bool active, int targetDataSourceId, UpdateUserId updateUserId, string description,
        int saveOption, int historyOption, int? decimalPlaces, double value,
        int? targetSampleTypeId, bool allSampleTypes, bool allDataSources)
    {
        // InputOutput sends the caller's id and reads the procedure's value back into the same
        // parameter once the call finishes. The SQL text must also mark it OUT for the value to
        // return.
        var idParam = CreateSqlParameter("@plAggregateID", id, SqlDbType.Int);
        idParam.Direction = ParameterDirection.InputOutput;
        var nameParam = CreateSqlParameter("@psAggName", name, SqlDbType.NVarChar);
        // The TinyInt parameters (function, frequency, cycle, cycleFrom, cycleTo, saveOption,
        // historyOption) can only carry values from 0 to 255.
        var functionParam = CreateSqlParameter("@pyFunction", function, SqlDbType.TinyInt);
        var fromParam = CreateSqlParameter("@pdtFrom", from, SqlDbType.DateTime);
        var toParam = CreateSqlParameter("@pdtTo", to, SqlDbType.DateTime);
        var frequencyParam = CreateSqlParameter("@pyFreq", frequency, SqlDbType.TinyInt);
        var variableIdParam = CreateSqlParameter("@plVariableID", variableId, SqlDbType.Int);
        var targetVariableIdParam = CreateSqlParameter("@plTargetVariableID", targetVariableId, SqlDbType.Int);
        var cycleParam = CreateSqlParameter("@pyCycle", cycle, SqlDbType.TinyInt);
        var cycleFromParam = CreateSqlParameter("@pyCycleFrom", cycleFrom, SqlDbType.TinyInt);
        var cycleToParam = CreateSqlParameter("@pyCycleTo", cycleTo, SqlDbType.TinyInt);
        var activeParam = CreateSqlParameter("@pbActive", active, SqlDbType.Bit);
        var targetDataSourceIdParam = CreateSqlParameter("@plTargetSourceID", targetDataSourceId, SqlDbType.Int);
        // UpdateUserId is an enum, so it is cast to its int value before binding.
        var updateUserIdParam = CreateSqlParameter("@plUpdateUserID", (int)updateUserId, SqlDbType.Int);
        var descriptionParam = CreateSqlParameter("@psDescription", description, SqlDbType.NVarChar);
        var saveOptionParam = CreateSqlParameter("@pySaveOption", saveOption, SqlDbType.TinyInt);
        var historyOptionParam = CreateSqlParameter("@pyHistoryOption", historyOption, SqlDbType.TinyInt);
        var decimalPlacesParam = CreateSqlParameter("@plDecimalPlaces", decimalPlaces, SqlDbType.Int);
        var valueParam = CreateSqlParameter("@pdValue", value, SqlDbType.Float);
        var targetSampleTypeIdParam =
            CreateSqlParameter("@plTargetSampleTypeID", targetSampleTypeId, SqlDbType.Int);
        var allSampleTypesParam = CreateSqlParameter("@pbAllSampleTypes", allSampleTypes, SqlDbType.Bit);
        var allSourcesParam = CreateSqlParameter("@pbAllSources", allDataSources, SqlDbType.Bit);

        // The placeholders carry no "name =" prefix, so SQL Server matches them to the procedure's
        // parameters by position. Their order in this string must follow the procedure's declared
        // order, whatever order the SqlParameter array is in.
        Database.ExecuteSqlRaw(
            @"dbo.usp_Aggregate_Save @plAggregateID OUT, @psAggName, @pyFunction, @pdtFrom, @pdtTo, @pyFreq, @plVariableID, @plTargetVariableID, @pyCycle, @pyCycleFrom, @pyCycleTo, @pbActive, @plTargetSourceID, @plUpdateUserID, @psDescription, @pySaveOption, @pyHistoryOption, @plDecimalPlaces, @pdValue, @plTargetSampleTypeID, @pbAllSampleTypes, @pbAllSources",
            idParam, nameParam, functionParam, fromParam, toParam, frequencyParam, variableIdParam,
            targetVariableIdParam, cycleParam, cycleFromParam,
            cycleToParam, activeParam, targetDataSourceIdParam, updateUserIdParam, descriptionParam,
            saveOptionParam, historyOptionParam, decimalPlacesParam, valueParam, targetSampleTypeIdParam,
            allSampleTypesParam, allSourcesParam);

        // This is read only after ExecuteSqlRaw returns, when the output value has been copied
        // into idParam. The unboxing cast needs the procedure to leave an int there.
        return (int)idParam.Value;
    }


    /// <summary>
    /// ToList comes before FirstOrDefault because applying FirstOrDefault directly would make EF
    /// Core try to compose a query around the EXEC. The method returns null when no row comes back
    /// and ignores any rows after the first.
    /// </summary>
    public AggregateResult GetAggregate(int aggregateId)
    {
        return AggregateResults.FromSqlRaw("dbo.sp_Calc_GetAggregate @p0", aggregateId).ToList().FirstOrDefault();
    }

    public AggregateFrequencyResult GetAggregateFrequency(int frequencyId, int? startId)
    {
        return AggregateFrequencyResults
            .FromSqlRaw("dbo.usp_Aggregate_GetFrequency @p0, @p1", frequencyId, startId)
            .ToList().FirstOrDefault();
    }

    /// <summary>
    /// Lists every frequency with the same result type that GetAggregateFrequency returns for a
    /// single one.
    /// </summary>
    public IEnumerable<AggregateFrequencyResult> GetAggregateFrequencies()
    {
        return AggregateFrequencyResults.FromSqlRaw("dbo.usp_Aggregate_ListFrequency").ToList();
    }


    public IEnumerable<AggregateSamplePointGroupResult> GetSamplePointGroupsForAggregate(int aggregateId)
    {
        return AggregateSamplePointGroupResults.FromSqlRaw("dbo.usp_Aggregate_ListGroup @p0", aggregateId, 1).ToList();
    }

    /// <summary>
    /// Adding and removing a group are separate procedures that take the same (aggregateId,
    /// samplePointGroupId) pair.
    /// </summary>
    public void AddSamplePointGroupForAggregate(int aggregateId, int samplePointGroupId)
    {
        Database.ExecuteSqlRaw("dbo.usp_Aggregate_AddGroup @p0, @p1", aggregateId, samplePointGroupId);
    }

    public void RemoveSamplePointGroupForAggregate(int aggregateId, int samplePointGroupId)
    {
        Database.ExecuteSqlRaw("dbo.usp_Aggregate_RemoveGroup @p0, @p1", aggregateId, samplePointGroupId);
    }

    /// <summary>
    /// Data-source links follow the same list/add/remove trio as sample point groups, keyed by
    /// aggregateId.
    /// </summary>
    public IEnumerable<AggregateDataSourceResult> GetDataSourcesForAggregate(int aggregateId)
    {
        return AggregateDataSourceResults.FromSqlRaw("dbo.usp_Aggregate_ListSources @p0", aggregateId).ToList();
    }

    public void AddDataSourceForAggregate(int aggregateId, int dataSourceId)
    {
        Database.ExecuteSqlRaw("dbo.usp_Aggregate_AddSource @p0, @p1", aggregateId, dataSourceId);
    }

    public void RemoveDataSourceForAggregate(int aggregateId, int dataSourceId)
    {
        Database.ExecuteSqlRaw("dbo.usp_Aggregate_RemoveSource @p0, @p1", aggregateId, dataSourceId);
    }

    public IEnumerable<AggregateSampleTypeResult> GetSampleTypesForAggregate(int aggregateId)
    {
        return AggregateSampleTypeResults.FromSqlRaw("dbo.usp_Aggregate_ListSampleTypes @p0", aggregateId).ToList();
    }

    public void AddSampleTypeForAggregate(int aggregateId, int sampleTypeId)
    {
        Database.ExecuteSqlRaw("dbo.usp_Aggregate_AddSampleType @p0, @p1", aggregateId, sampleTypeId);
    }

    public void RemoveSampleTypeForAggregate(int aggregateId, int sampleTypeId)
    {
        Database.ExecuteSqlRaw("dbo.usp_Aggregate_RemoveSampleType @p0, @p1", aggregateId, sampleTypeId);
    }


    /// <summary>
    /// Filter strings can be added one at a time but only removed all together. To replace an
    /// aggregate's set, call RemoveAllFilterStringsForAggregate and then
    /// AddFilterStringForAggregate for each new string.
    /// </summary>
    public IEnumerable<AggregateFilterStringResult> GetFilterStringsForAggregate(int aggregateId)
    {
        return AggregateFilterStringResults.FromSqlRaw("dbo.usp_Aggregate_FilterStrings @p0", aggregateId).ToList();
    }

    /// <summary>
    /// filterString is bound as a parameter value, so its text reaches the procedure as data and is
    /// never run as SQL.
    /// </summary>
    public void AddFilterStringForAggregate(int aggregateId, string filterString)
    {
        Database.ExecuteSqlRaw("dbo.usp_Aggregate_AddFilterString @p0, @p1", aggregateId, filterString);
    }

    public void RemoveAllFilterStringsForAggregate(int aggregateId)
    {
        Database.ExecuteSqlRaw("dbo.usp_Aggregate_RemoveAllFilterStrings @p0", aggregateId);
    }

    public IEnumerable<CalculationGroupSamplePointResult> GetSamplePointsForCalculation(int calculationId,
        int calculationTypeId)
    {
        return CalculationGroupSamplePointResults
            .FromSqlRaw("dbo.usp_CalcAgg_ListSPTAssigned @p0, @p1", calculationId, calculationTypeId)
            .ToList();
    }

    public void RemoveAggregate(int aggregateId, UpdateUserId updateUserId, int statusId)
    {
        var aggregateIdParam = CreateSqlParameter("plAggregateID", aggregateId, SqlDbType.Int);
        var updateUserIdParam = CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int);
        var statusIdParam = CreateSqlParameter("plStatusID", statusId, SqlDbType.TinyInt);

        Database.ExecuteSqlRaw("dbo.usp_Aggregate_Delete @plAggregateID, @plUpdateUserID, @plStatusID",
            aggregateIdParam, updateUserIdParam, statusIdParam);
    }

    /// <summary>
    /// Marks the aggregate result types keyless so their DbSets can be filled from procedure
    /// output.
    /// </summary>
    private void BuildAggregatesModel(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<AggregateResult>().HasNoKey();
        modelBuilder.Entity<AggregateFrequencyResult>().HasNoKey();
        modelBuilder.Entity<AggregateSamplePointGroupResult>().HasNoKey();
        modelBuilder.Entity<AggregateDataSourceResult>().HasNoKey();
        modelBuilder.Entity<AggregateSampleTypeResult>().HasNoKey();
        modelBuilder.Entity<AggregateFilterStringResult>().HasNoKey();
        modelBuilder.Entity<sp_List_Aggregate_Result>().HasNoKey();
        modelBuilder.Entity<DeletedAggregateResult>().HasNoKey();
    }

    /// <summary>
    /// These alias DbSets are the materialisation targets for the alias procedures below.
    /// </summary>
    public DbSet<AliasResult> Aliases { get; set; }
    public DbSet<AliasConflictResult> AliasConflicts { get; set; }

    public DbSet<AliasHeaderResult> AliasHeaderResult { get; set; }

    public DbSet<MultiColumnAliasResult> MultiColumnAliasResults { get; set; }

    public DbSet<AliasColumnResult> AliasColumnResults { get; set; }

    public DbSet<ResolvedHeaderResult> ResolveHeaderResults { get; set; }

    public DbSet<RENBEBEX.DAL.Entities.Aliases.tblAlias> tblAlias { get; set; }

    public DbSet<GridHeaderResult> GridHeaderResults { get; set; }


    public IEnumerable<AliasConflictResult> CheckForConflictsWithAlias(int? aliasId, string alias,
        int objectTypeId, int objectId, int? autoImportId, int? filterSamplePointId, int? filterVariableId,
        int? filterDataSourceId, int? filterSampleTypeId, int? filterDataQualifierId, string filterTestMethod,
        string filterUDF1, string filterUDF2, string filterUDF3, string filterUDF4, string filterUDF5)
    {
        return AliasConflicts
            .FromSqlRaw(
                "dbo.usp_Alias_CheckForConflict @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16",
                aliasId, alias.Trim(), objectTypeId, objectId, autoImportId, filterSamplePointId,
                filterVariableId, filterDataSourceId, filterSampleTypeId, filterDataQualifierId,
                filterTestMethod, filterUDF1, filterUDF2, filterUDF3, filterUDF4, filterUDF5, false).ToList();
    }

    /// <summary>
    /// Uses named SqlParameters rather than positional values. objectId is nullable and goes to the
    /// procedure as the second parameter.
    /// </summary>
    public IEnumerable<AliasResult> GetAliasesByObjectId(int objectTypeId, int? objectId)
    {
        var objectTypeIdParam = CreateSqlParameter("plObjectTypeId", objectTypeId, SqlDbType.Int);
        var objectIdParam = CreateSqlParameter("plObjectId", objectId, SqlDbType.Int);

        return Aliases
            .FromSqlRaw(@"dbo.usp_Alias_ListByObject @plObjectTypeId, @plObjectID", objectTypeIdParam, objectIdParam)
            .ToList();
    }
}
