/*
 * Gives the threshold, threshold rule, threshold instance and threshold level type areas of the EF
 * Core context their database access, with each method running one stored procedure. Read methods
 * pass SQL text to FromSqlRaw on a result set and call ToList, so the procedure runs at once and
 * the caller gets filled objects. Write methods call ExecuteSqlRaw and drop the affected-row
 * count. Most arguments are bound by position as @p0, @p1 and so on, in the order they are passed,
 * while a few methods build named, typed parameters with CreateSqlParameter. No state is kept
 * between calls apart from the context itself.
 */
using RENBEBEX.DAL.Entities;
using RENBEBEX.DAL.Entities.DataSources;
using RENBEBEX.DAL.Entities.Sites;
using RENBEBEX.DAL.Entities.Thresholds;
using RENBEBEX.DAL.Enums;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.DAL.Results;
using RENBEBEX.DAL.Results.DataSources;
using RENBEBEX.DAL.Results.Objects;
using RENBEBEX.DAL.Results.Sites;
using RENBEBEX.DAL.Results.Thresholds;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;

namespace RENBEBEX.DAL;

public partial class DataDBContext : DbContext
{
    #region Helpers

    /// <summary>
    /// Runs as soon as it is called because ToList materializes the rows; the same holds for every
    /// list method in this class.
    /// </summary>
    public IEnumerable<ListAssociationsResult> GetThresholdAssociations(int thresholdId)
    {
        return ListAssociations.FromSqlRaw("dbo.usp_Threshold_ListAssociations @p0", thresholdId).ToList();
    }

    public IEnumerable<ThresholdSamplePointGroupResult> GetThresholdSamplePointGroups(int thresholdId)
    {
        return ThresholdListGroup.FromSqlRaw("dbo.usp_Threshold_ListGroup @p0", thresholdId).ToList();
    }

    /// <summary>
    /// The row count that ExecuteSqlRaw returns is dropped, so a call that affects no rows still
    /// returns normally.
    /// </summary>
    public void AddThresholdSamplePointGroup(int thresholdId, int samplePointGroupId)
    {
        this.Database.ExecuteSqlRaw("dbo.usp_Threshold_AddGroup @p0, @p1", thresholdId, samplePointGroupId);
    }

    public void RemoveThresholdSamplePointGroup(int thresholdId, int samplePointGroupId)
    {
        this.Database.ExecuteSqlRaw("dbo.usp_Threshold_RemoveGroup @p0, @p1", thresholdId, samplePointGroupId);
    }

    public IEnumerable<ThresholdListDataSourceFamilyResult> GetThresholdDataSourceFamilies(int thresholdId)
    {
        return ThresholdListDataSourceFamily.FromSqlRaw("dbo.usp_Threshold_ListSourceFamily @p0", thresholdId).ToList();
    }

    public IEnumerable<ThresholdVariableSuiteResult> GetThresholdVariableSuites(int thresholdId)
    {
        return ThresholdListSuite.FromSqlRaw("dbo.usp_Threshold_ListSuite @p0", thresholdId).ToList();
    }

    public IEnumerable<ThresholdThresholdRuleResult> GetThresholdRuleList(int thresholdId)
    {
        return ThresholdThresholdRules.FromSqlRaw("dbo.usp_ThresholdRule_List @p0", thresholdId).ToList();
    }

    public IEnumerable<Threshold> GetDeletedThresholds(Guid userId, string roleName, IEnumerable<Guid> userGroupIds, int desktopUserId)
    {
        return Thresholds.FromSqlRaw("dbo.usp_Threshold_ListDeletedForUser @p0, @p1, @p2, @p3, 1", userId, roleName, string.Join(",", userGroupIds), desktopUserId).ToList();
    }

    public IEnumerable<AuditHistoryResult> GetThresholdHistory(int thresholdId)
    {
        return AuditHistory.FromSqlRaw("dbo.usp_Threshold_ListHistoryAudit @p0", thresholdId).ToList();
    }

    public IEnumerable<AuditHistoryResult> GetThresholdRuleHistory(int thresholdRuleId)
    {
        return AuditHistory.FromSqlRaw("dbo.usp_ThresholdRule_ListHistoryAudit @p0", thresholdRuleId).ToList();
    }

    /// <summary>
    /// Takes no arguments, so the SQL text has no placeholders.
    /// </summary>
    public IEnumerable<ListThresholdLevelTypeResult> GetThresholdLevelTypes()
    {
        return ThresholdLevelType.FromSqlRaw("dbo.sp_ListThresholdLevelType").ToList();
    }

    public void ThresholdLevelSyncThresholdRule(int thresholdRuleId, UpdateUserId userId)
    {
        this.Database.ExecuteSqlRaw("dbo.usp_ThresholdLevel_SyncWithThresholdRule @p0, @p1", thresholdRuleId, (int)userId);
    }
    #endregion
    #region ThresholdInstance

    /// <summary>
    /// An instance is found by the triple of rule, sample point and variable, and the sample point
    /// may be null. ToList runs before FirstOrDefault because composing LINQ onto a
    /// stored-procedure call would make EF Core wrap it in a subquery, which SQL Server rejects.
    /// With no matching row the result is null.
    /// </summary>
    public ThresholdInstance? GetThresholdInstance(int thresholdRuleId, int? samplePointId, int variableId)
    {
        return tblThresholdInstances.FromSqlRaw("dbo.usp_ThresholdInstance_LoadByObjects @p0, @p1, @p2",
                                                            thresholdRuleId, samplePointId, variableId).ToList().FirstOrDefault();
    }

    /// <summary>
    /// Addresses an existing instance by its own id and saves its name, action, comment and
    /// applyToColumn flag.
    /// </summary>
    public void SaveThresholdInstance(int thresholdRuleId, int thresholdInstanceId, string name, string action, string comment,
                                      bool applyToColumn, UpdateUserId userId)
    {
        this.Database.ExecuteSqlRaw("dbo.usp_ThresholdInstance_SaveAction @p0, @p1, @p2, @p3, @p4, @p5, @p6",
                                                                thresholdRuleId, thresholdInstanceId, name,   action, comment,
                                                                applyToColumn, (int)userId);
    }

    /// <summary>
    /// Addresses the instance by the rule, sample point and variable triple, as the loader does,
    /// and saves only the lower and upper limits, either of which may be null.
    /// </summary>
    public void SaveThresholdInstance(int thresholdRuleId, int? samplePointId, int variableId, double? lower, double? upper, UpdateUserId userId)
    {
        this.Database.ExecuteSqlRaw("dbo.usp_ThresholdInstance_SaveLimits @p0, @p1, @p2, @p3, @p4, @p5",
                                                                thresholdRuleId, samplePointId, variableId, lower,   upper, (int)userId);
    }

    /// <summary>
    /// Uses the same triple as GetThresholdInstance, so a delete targets whatever that loader would
    /// return.
    /// </summary>
    public void DeleteThresholdInstance(int thresholdRuleId, int? samplePointId, int variableId)
    {
        this.Database.ExecuteSqlRaw("dbo.usp_ThresholdInstance_DeleteByObjects @p0, @p1, @p2",
                                                                   thresholdRuleId, samplePointId, variableId);
    }

    public void ThresholdInstanceCopy(int fromThresholdRuleId, int toThresholdRuleId, UpdateUserId userId)
    {
        this.Database.ExecuteSqlRaw("dbo.usp_ThresholdInstance_Copy @p0, @p1, @p2",
            fromThresholdRuleId, toThresholdRuleId, (int)userId);
    }

    /// <summary>
    /// Keyed by the threshold id, unlike the other instance methods, which take a rule id.
    /// </summary>
    public void ThresholdInstanceDeleteUnassignedObjects(int thresholdId)
    {
        this.Database.ExecuteSqlRaw("dbo.usp_ThresholdInstance_Delete_UnassignedObjects @p0", thresholdId);
    }

    public void ThresholdInstanceSyncThresholdRule(int thresholdRuleId, UpdateUserId userId)
    {
        this.Database.ExecuteSqlRaw("dbo.usp_ThresholdInstance_SyncWithThresholdRule @p0, @p1", thresholdRuleId, (int)userId);
    }
    #endregion

    /// <summary>
    /// Uses the same list-then-first pattern, so an unknown id gives null.
    /// </summary>
    public ListThresholdLevelTypeResult? GetThresholdLevelType(int id)
    {
        return ThresholdLevelType.FromSqlRaw("dbo.usp_ThresholdLevelType_Load @p0", id).ToList().FirstOrDefault();
    }

    /// <summary>
    /// The Threshold set yields LoadThresholdResult rows, while the Thresholds set used for deleted
    /// thresholds yields Threshold entities.
    /// </summary>
    public LoadThresholdResult? GetThreshold(int thresholdId)
    {
        return Threshold.FromSqlRaw("dbo.sp_LoadThreshold @p0", thresholdId).ToList().FirstOrDefault();
    }

    public void ConvertThresholdToComplex(int thresholdId)
    {
        this.Database.ExecuteSqlRaw("dbo.usp_Threshold_ConvertToComplex @p0", thresholdId);
    }

    public IEnumerable<ThresholdRuleFilterListResult> GetThresholdRuleFilterListItems(int thresholdRuleId)
    {
        return ThresholdRuleFilterListSelected.FromSqlRaw("dbo.usp_ThresholdRule_ListFilterListSelected @p0", thresholdRuleId).ToList();
    }

    /// <summary>
    /// Adds one filter value to a rule and returns the id the procedure assigns to the new item.
    /// </summary>
    public int AddThresholdRuleFilterListItem(int thresholdRuleId, string itemValue)
    {
        // Starts with no value and is made InputOutput so the procedure can write the new id back
        // into it; the SQL text marks it OUT to match.
        var pFilterId = CreateSqlParameter("plFilterListID", null, SqlDbType.Int);
        pFilterId.Direction = ParameterDirection.InputOutput;

        var pThresholdRuleId = CreateSqlParameter("plThresholdRuleID", thresholdRuleId, SqlDbType.NVarChar);
        var pItemValue = CreateSqlParameter("psFilterValue", itemValue, SqlDbType.NVarChar);

        this.Database.ExecuteSqlRaw("dbo.usp_ThresholdRule_AddFilterList @plFilterListID OUT, @plThresholdRuleID, @psFilterValue",
                                    pFilterId, pThresholdRuleId, pItemValue);

        // Read only after ExecuteSqlRaw has returned. If the procedure leaves no integer in the
        // parameter, the unboxing cast throws.
        return (int)pFilterId.Value;
    }

    public void UpdateThresholdRuleFilterListItem(KeyValuePair<int, string> item)
    {
        this.Database.ExecuteSqlRaw("dbo.usp_ThresholdRule_UpdateFilterList @p0, @p1", item.Key, item.Value);
    }

    public void RemoveThresholdRuleFilterListItem(int thresholdRuleId, int itemId)
    {
        this.Database.ExecuteSqlRaw("dbo.usp_ThresholdRule_RemoveFilterList @p0, @p1", thresholdRuleId, itemId);
    }

    public IEnumerable<ThresholdRuleSamplePointResult> GetThresholdRuleSamplePoints(int thresholdRuleId)
    {
        return ThresholdRuleSamplePoints.FromSqlRaw("dbo.usp_ThresholdRule_ListSamplePointSelected @p0", thresholdRuleId).ToList();
    }

    /// <summary>
    /// The procedure receives the sample point id, the rule id, the filter sample point and then
    /// the comparison sample point. This differs from the method's parameter order, and the last
    /// two may be null.
    /// </summary>
    public void AddThresholdRuleSamplePoint(int thresholdRuleId, int samplePointId, int? comparisonSamplePointId, int? filterSamplePointId)
    {
        this.Database.ExecuteSqlRaw("dbo.usp_ThresholdRule_AddSamplePoint @p0, @p1, @p2, @p3",
                                                        samplePointId, thresholdRuleId, filterSamplePointId, comparisonSamplePointId);
    }

    /// <summary>
    /// Binds the rule id first and the sample point id second, the reverse of the add call above.
    /// </summary>
    public void RemoveThresholdRuleSamplePoint(int thresholdRuleId, int samplePointId)
    {
        this.Database.ExecuteSqlRaw("dbo.usp_ThresholdRule_RemoveSamplePoint @p0, @p1", thresholdRuleId, samplePointId);
    }

    /// <summary>
    /// As with sample points, the add call binds the sample type id first and the remove call binds
    /// the rule id first. The variable, data source and data qualifier calls below split the same
    /// way.
    /// </summary>
    public void AddThresholdRuleSampleType(int thresholdRuleId, int sampleTypeId)
    {
        this.Database.ExecuteSqlRaw("dbo.usp_ThresholdRule_AddSampleType @p0, @p1", sampleTypeId, thresholdRuleId);
    }

    public void RemoveThresholdRuleSampleType(int thresholdRuleId, int sampleTypeId)
    {
        this.Database.ExecuteSqlRaw("dbo.usp_ThresholdRule_RemoveSampleType @p0, @p1", thresholdRuleId, sampleTypeId);
    }

    public void AddThresholdRuleVariable(int thresholdRuleId, int variableId)
    {
        this.Database.ExecuteSqlRaw("dbo.usp_ThresholdRule_AddVariable @p0, @p1", variableId, thresholdRuleId);
    }

    public void RemoveThresholdRuleVariable(int thresholdRuleId, int variableId)
    {
        this.Database.ExecuteSqlRaw("dbo.usp_ThresholdRule_RemoveVariable @p0, @p1", thresholdRuleId, variableId);
    }

    public void AddThresholdRuleDataSource(int thresholdRuleId, int dataSourceId)
    {
        this.Database.ExecuteSqlRaw("dbo.usp_ThresholdRule_AddSource @p0, @p1", dataSourceId, thresholdRuleId);
    }

    public void RemoveThresholdRuleDataSource(int thresholdRuleId, int dataSourceId)
    {
        this.Database.ExecuteSqlRaw("dbo.usp_ThresholdRule_RemoveSource @p0, @p1", thresholdRuleId, dataSourceId);
    }

    public IEnumerable<DataSourcesListResult> GetThresholdRuleDataSources(int thresholdRuleId)
    {
        return ListDataSourceResults.FromSqlRaw("dbo.usp_ThresholdRule_ListSourceSelected @p0", thresholdRuleId).ToList();
    }

    /// <summary>
    /// Returns null when no rule has the id, using the list-then-first pattern.
    /// </summary>
    public ThresholdRuleLoadResult? GetThresholdRule(int thresholdRuleId)
    {
        return ThresholdRule.FromSqlRaw("dbo.usp_ThresholdRule_Load @p0", thresholdRuleId).ToList().FirstOrDefault();
    }

    public IEnumerable<ThresholdLevelTypesForCalculationResult> GetThresholdLevelTypesForCalculations(string culture)
    {
        return ThresholdLevelTypesForCalculations.FromSqlRaw("dbo.usp_ThresholdLevel_ListSimple @p0", culture).ToList();
    }

    /// <summary>
    /// Uses a named Int parameter instead of a positional one. The placeholder in the SQL text
    /// carries the same name that is given to CreateSqlParameter.
    /// </summary>
    public IEnumerable<ListAssociationsResult> GetThresholdLevelTypeAssociations(int thresholdLevelTypeId)
    {
        var pId = CreateSqlParameter("plThresholdLevelTypeId", thresholdLevelTypeId, SqlDbType.Int);
        return ListAssociations.FromSqlRaw("dbo.usp_ThresholdLevelType_ListAssociations @plThresholdLevelTypeId", pId).ToList();
    }

    /// <summary>
    /// Shares the ComplianceGridListSampleTypeSelected set with GetThresholdSampleTypes, so both
    /// return ThresholdSampleTypeResult. This one is keyed by rule and the other by threshold.
    /// </summary>
    public IEnumerable<ThresholdSampleTypeResult> GetThresholdRuleSampleTypes(int thresholdRuleId)
    {
        return ComplianceGridListSampleTypeSelected.FromSqlRaw(
            "dbo.usp_ThresholdRule_ListSampleTypeSelected @p0", thresholdRuleId).ToList();
    }

    /// <summary>
    /// Reads rule variables through a ComplianceGrid procedure; GetThresholdVariables below calls
    /// the threshold-keyed counterpart.
    /// </summary>
    public IEnumerable<ThresholdRuleVariableResult> GetThresholdRuleVariables(int thresholdRuleId)
    {
        return ThresholdRuleVariables.FromSqlRaw(
            "dbo.usp_ComplianceGrid_ListVariableByThresholdRuleSelected @p0", thresholdRuleId).ToList();
    }

    public IEnumerable<ThresholdVariableResult> GetThresholdVariables(int thresholdId)
    {
        return ThresholdVariables.FromSqlRaw(
            "dbo.usp_ComplianceGrid_ListVariableByThresholdSelected @p0", thresholdId).ToList();
    }

    public IEnumerable<sproc_WEB_ThresholdLimitsForGraphing_Result> GetThresholdLimitsForGraphing(int samplePointId, int variableId,
          DateTime startDate, DateTime endDate, int selectionId, string cultureCode)
    {
        return ThresholdLimitsForGraphing.FromSqlRaw(
            "dbo.sproc_WEB_ThresholdLimitsForGraphing @p0, @p1, @p2, @p3, @p4, @p5", 
            samplePointId, variableId, startDate, endDate, selectionId, cultureCode).ToList();
    }

    /// <summary>
    /// Both inputs go in as named parameters, the id typed Int and the name typed NVarChar.
    /// </summary>
    public IEnumerable<CheckThresholdLevelTypeNameResult> CheckThresholdLevelTypeName(int thresholdLevelTypeId, string name)
    {
        var pId = CreateSqlParameter("plThresholdLevelTypeId", thresholdLevelTypeId, SqlDbType.Int);
        var pName = CreateSqlParameter("psName", name, SqlDbType.NVarChar);

        return CheckThresholdLevelTypeNameResults.FromSqlRaw(
            "dbo.usp_ThresholdLevelType_CheckName @plThresholdLevelTypeId, @psName", 
            pId, pName).ToList();
    }

    /// <summary>
    /// Both ids are nullable and are sent as named Int parameters.
    /// </summary>
    public IEnumerable<usp_ComplianceGrid_CellDetailsForRULE_Result> usp_ComplianceGrid_CellDetailsForRULE(
        int? plThresholdID, int? plThresholdRuleID)
    {
        var pThresholdID = CreateSqlParameter("plThresholdID", plThresholdID, SqlDbType.Int);
        var pThresholdRuleID = CreateSqlParameter("plThresholdRuleID", plThresholdRuleID, SqlDbType.Int);

        return ComplianceGridCellDetailsForRULE.FromSqlRaw(
            "dbo.usp_ComplianceGrid_CellDetailsForRULE @plThresholdID, @plThresholdRuleID",
            pThresholdID, pThresholdRuleID).ToList();
    }

    /// <summary>
    /// Takes one nullable threshold id as a named Int parameter.
    /// </summary>
    public IEnumerable<usp_ComplianceGrid_DateList_Result> usp_ComplianceGrid_DateList(int? plThresholdID)
    {
        var pThresholdID = CreateSqlParameter("plThresholdID", plThresholdID, SqlDbType.Int);

        return ComplianceGridDateList.FromSqlRaw(
            "dbo.usp_ComplianceGrid_DateList @plThresholdID",
            pThresholdID).ToList();
    }

    /// <summary>
    /// Lists data qualifiers for a threshold through a ComplianceGrid procedure, keyed by the
    /// threshold id.
    /// </summary>
    public IEnumerable<ThresholdDataQualifierResult> GetThresholdDataQualifiers(int thresholdId)
    {
        return ComplianceGridListDataQualifierSelected.FromSqlRaw(
            "dbo.usp_ComplianceGrid_ListDataQualifierSelected @p0", thresholdId).ToList();
    }

    public IEnumerable<ThresholdSampleTypeResult> GetThresholdSampleTypes(int thresholdId)
    {
        return ComplianceGridListSampleTypeSelected.FromSqlRaw(
            "dbo.usp_ComplianceGrid_ListSampleTypeSelected @p0", thresholdId).ToList();
    }

    /// <summary>
    /// Binds the sample type id first, while the remove call below binds the threshold id first.
    /// </summary>
    public void AddThresholdSampleType(int thresholdId, int sampleTypeId)
    {
        this.Database.ExecuteSqlRaw("dbo.usp_ComplianceGrid_AddSampleType @p0, @p1", sampleTypeId, thresholdId);
    }

    public void RemoveThresholdSampleType(int thresholdId, int sampleTypeId)
    {
        this.Database.ExecuteSqlRaw("dbo.usp_ComplianceGrid_RemoveSampleType @p0, @p1", thresholdId, sampleTypeId);
    }

    public void AddThresholdRuleDataQualifier(int thresholdRuleId, int dataQualifierId)
    {
        this.Database.ExecuteSqlRaw("dbo.usp_ThresholdRule_AddDataQualifier @p0, @p1", dataQualifierId, thresholdRuleId);
    }
}
