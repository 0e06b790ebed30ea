/*
 * Wraps threshold-related stored procedures on the EF Core context so that callers work with typed
 * arguments and entity lists instead of SQL text. Read methods run a procedure through FromSqlRaw
 * on an entity set and materialise the rows with ToList, so each call finishes its database round
 * trip before it returns. Write methods run a procedure through Database.ExecuteSqlRaw and discard
 * the affected-row count. The three Save methods bind an input-output id parameter and return the
 * id the procedure writes back, and the linking methods elsewhere in this file take that id as
 * their thresholdId or folderId. No method here keeps state between calls beyond the context
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using RENBEBEX.DAL.Results.Datums;
using RENBEBEX.DAL.Entities.Thresholds;
using Microsoft.EntityFrameworkCore;
using RENBEBEX.DAL.Results.Thresholds;
using Microsoft.Data.SqlClient;
using System.Data;
using RENBEBEX.DAL.Enums;
using RENBEBEX.DAL.Results.DataSources;
using RENBEBEX.DAL.Entities.Security;

namespace RENBEBEX.DAL
{
    public partial class DataDBContext : DbContext
    {
        #region Thresholds Related Functions

        public void RemoveThresholdRuleDataQualifier(int thresholdRuleId, int dataQualifierId)
            => Database.ExecuteSqlRaw("dbo.usp_ThresholdRule_RemoveDataQualifier @p0, @p1", thresholdRuleId, dataQualifierId);

        /// <summary>
        /// Rows come back shaped as ThresholdDataQualifierResult through the
        /// ComplianceGridListDataQualifierSelected set, so that set's mapping must match the
        /// procedure's result columns.
        /// </summary>
        public IEnumerable<ThresholdDataQualifierResult> GetThresholdRuleDataQualifiers(int thresholdRuleId)
        {
            // A FromSqlRaw query over an EXEC call cannot have further LINQ composed onto it on
            // the server, so ToList runs it here and any filtering must happen in memory
            // afterwards.
            return ComplianceGridListDataQualifierSelected.FromSqlRaw("dbo.usp_ThresholdRule_ListDataQualifierSelected @p0", thresholdRuleId).ToList();
        }

        public IEnumerable<Threshold> GetThresholdsForUser(Guid userId, string roleName, IEnumerable<Guid> userGroups, int desktopUserId)
        {
            // The four placeholders bind by position, so userId, roleName, the joined groups and
            // desktopUserId must stay in this order.
            return Thresholds.FromSqlRaw(
                "dbo.usp_Threshold_ListForUser @p0, @p1, @p2, @p3", userId, roleName, string.Join(",", userGroups), desktopUserId)
                .ToList();
        }

        /// <summary>
        /// Takes the same four arguments, and binds them in the same order, as
        /// GetThresholdsForUser, but reads into the ThresholdFolders set.
        /// </summary>
        public IEnumerable<ThresholdFolder> GetThresholdFoldersForUser(Guid userId, string roleName, IEnumerable<Guid> userGroups, int desktopUserId)
        {
            return ThresholdFolders.FromSqlRaw(
                            "dbo.usp_ThresholdFolder_ListForUser @p0, @p1, @p2, @p3", userId, roleName, string.Join(",", userGroups), desktopUserId)
                .ToList();
        }

        /// <summary>
        /// Returns the thresholds that the folder procedure yields for one folder id, materialised
        /// at once.
        /// </summary>
        public IEnumerable<Threshold> GetThresholdsForFolder(int folderId)
        {
            return Thresholds.FromSqlRaw("dbo.usp_ThresholdFolder_ListThresholds @p0", folderId)
                .ToList();
        }

        /// <summary>
        /// Returns the folders that the procedure yields for one threshold id, the reverse lookup
        /// of GetThresholdsForFolder.
        /// </summary>
        public IEnumerable<ThresholdFolder> GetThresholdFoldersForThreshold(int thresholdId)
        {
            return ThresholdFolders.FromSqlRaw("dbo.usp_Threshold_ListThresholdFolders @p0", thresholdId)
                .ToList();
        }

        public void RemoveFromThresholdFolder(int folderId, int thresholdId)
            => Database.ExecuteSqlRaw("dbo.usp_ThresholdFolder_RemoveThreshold @p0, @p1", folderId, thresholdId);

        /// <summary>
        /// Passes folderId in both directions: the procedure receives it as input and can overwrite
        /// it, and the value it leaves behind is returned.
        /// </summary>
        public int SaveThresholdFolder(int folderId, string name)
        {
            // Built with a name so that it binds to @plThresholdFolderID in the SQL text by name,
            // not by position.
            var idParam = CreateSqlParameter("plThresholdFolderID", folderId, SqlDbType.Int);
            // Without InputOutput the provider would not read the value back, and idParam.Value
            // would still hold the folderId that was sent.
            idParam.Direction = System.Data.ParameterDirection.InputOutput;

            // The OUT keyword in the text and the parameter's Direction must both be set for SQL
            // Server to return the new value through this parameter.
            Database.ExecuteSqlRaw(
                "dbo.usp_ThresholdFolder_Save @plThresholdFolderID OUT, @psFolder",
                idParam,
                CreateSqlParameter("psFolder", name, SqlDbType.NVarChar));

            // The cast unboxes the returned value, so it throws InvalidCastException if the
            // procedure leaves the output as DBNull.
            return (int)idParam.Value;
        }

        /// <summary>
        /// Issues a single procedure call with the folder id. Whatever happens to that folder's
        /// threshold links is decided inside the procedure.
        /// </summary>
        public void DeleteThresholdFolder(int folderId)
            => Database.ExecuteSqlRaw("dbo.usp_ThresholdFolder_Remove @p0", folderId);

        public void AddToThresholdFolder(int folderId, int thresholdId)
            => Database.ExecuteSqlRaw("dbo.usp_ThresholdFolder_AddThreshold @p0, @p1", folderId, thresholdId);

        /// <summary>
        /// The nullable flag is passed through a typed Bit parameter, so null, true and false all
        /// reach the procedure as distinct inputs for it to interpret.
        /// </summary>
        public IEnumerable<Threshold> GetThresholds(bool? complianceGrid)
            => Thresholds.FromSqlRaw("dbo.usp_Threshold_List @pbComplianceGrid",
                                        CreateSqlParameter("pbComplianceGrid", complianceGrid, System.Data.SqlDbType.Bit))
                .ToList();

        public IEnumerable<Threshold> GetThresholdsForSamplePoint(int samplePointId)
            => Thresholds.FromSqlRaw("dbo.sp_ListThresholdBySamplePoint @plSamplePointId",
                                        CreateSqlParameter("plSamplePointId", samplePointId, System.Data.SqlDbType.Int))
                .ToList();

        /// <summary>
        /// Reads into the ThresholdRules set, which yields ListThresholdRulesResult rows for the
        /// given selection id.
        /// </summary>
        public IEnumerable<ListThresholdRulesResult> GetThresholdRulesForSelection(int selectionId)
            => ThresholdRules.FromSqlRaw("dbo.usp_Graphing_ThresholdRuleListBySelection @p0", selectionId)
                .ToList();

        /// <summary>
        /// Calls sproc_WEB_DeleteThreshold with the threshold id, the numeric value of updateUserId
        /// and a literal flag of 1.
        /// </summary>
        public void DeleteThreshold(int thresholdId, UpdateUserId updateUserId)
            => Database.ExecuteSqlRaw("dbo.sproc_WEB_DeleteThreshold @p0, @p1, @p2", thresholdId, (int)updateUserId, 1);

        /// <summary>
        /// Calls a different procedure, sp_DeleteThreshold, with the same argument layout as
        /// DeleteThreshold but a flag of 0. The enum is cast to int so it is sent as a number.
        /// </summary>
        public void RestoreThreshold(int thresholdId, UpdateUserId updateUserId)
            => Database.ExecuteSqlRaw("dbo.sp_DeleteThreshold @p0, @p1, @p2", thresholdId, (int)updateUserId, 0);

        /// <summary>
        /// Both ids are sent as named Int parameters, so the order of the CreateSqlParameter calls
        /// does not affect binding.
        /// </summary>
        public void AddThresholdToSamplePoint(int samplePointId, int thresholdId)
            => Database.ExecuteSqlRaw("dbo.sp_AddThresholdSamplePointLink @plSamplePointId, @plThresholdId",
                                            CreateSqlParameter("plSamplePointId", samplePointId, System.Data.SqlDbType.Int),
                                            CreateSqlParameter("plThresholdId", thresholdId, System.Data.SqlDbType.Int));

        public void RemoveThresholdVariable(int thresholdId, int variableId)
            => Database.ExecuteSqlRaw("dbo.usp_ComplianceGrid_ThresholdRemoveVariable @p0, @p1", thresholdId, variableId);

        public void AddThresholdDataSource(int thresholdId, int dataSourceId)
            => Database.ExecuteSqlRaw("dbo.sp_AddThresholdSourceLink @p0, @p1", dataSourceId, thresholdId);

        public void RemoveThresholdDataSource(int thresholdId, int dataSourceId)
            => Database.ExecuteSqlRaw("dbo.sp_RemoveThresholdSourceLink @p0, @p1", thresholdId, dataSourceId);

        public void AddThresholdDataQualifier(int thresholdId, int dataQualifierId)
            => Database.ExecuteSqlRaw("dbo.usp_ComplianceGrid_AddDataQualifier @p0, @p1", dataQualifierId, thresholdId);
        public void RemoveThresholdDataQualifier(int thresholdId, int dataQualifierId)
            => Database.ExecuteSqlRaw("dbo.usp_ComplianceGrid_RemoveDataQualifier @p0, @p1", thresholdId, dataQualifierId);

        public void AddThresholdDataSourceFamily(int thresholdId, int dataSourceFamilyId)
            => Database.ExecuteSqlRaw("dbo.usp_Threshold_AddSourceFamily @p0, @p1", thresholdId, dataSourceFamilyId);
        /// <summary>
        /// Binds its arguments in the same order as AddThresholdDataSourceFamily, threshold first
        /// and family second.
        /// </summary>
        public void RemoveThresholdDataSourceFamily(int thresholdId, int dataSourceFamilyId)
            => Database.ExecuteSqlRaw("dbo.usp_Threshold_RemoveSourceFamily @p0, @p1", thresholdId, dataSourceFamilyId);

        public void AddThresholdVariable(int thresholdId, int variableId)
            => Database.ExecuteSqlRaw("dbo.usp_ComplianceGrid_AddVariable @p0, @p1, 0", variableId, thresholdId);

        public void RemoveThresholdVariableSuite(int thresholdId, int variableSuiteId)
            => Database.ExecuteSqlRaw("dbo.usp_Threshold_RemoveSuite @p0, @p1", thresholdId, variableSuiteId);

        /// <summary>
        /// Binds its arguments in the same order as RemoveThresholdVariableSuite, threshold first
        /// and suite second.
        /// </summary>
        public void AddThresholdVariableSuite(int thresholdId, int variableSuiteId)
            => Database.ExecuteSqlRaw("dbo.usp_Threshold_AddSuite @p0, @p1", thresholdId, variableSuiteId);

        /// <summary>
        /// Uses the same two named Int parameters as AddThresholdToSamplePoint, bound by name.
        /// </summary>
        public void RemoveThresholdFromSamplePoint(int samplePointId, int thresholdId)
            => Database.ExecuteSqlRaw("dbo.sp_RemoveThresholdSamplePointLink @plSamplePointId, @plThresholdId",
                                            CreateSqlParameter("plSamplePointId", samplePointId, System.Data.SqlDbType.Int),
                                            CreateSqlParameter("plThresholdId", thresholdId, System.Data.SqlDbType.Int));

        /// <summary>
        /// Both ids are nullable and go through typed Int parameters, so a null reaches the
        /// procedure as a typed parameter value rather than being dropped.
        /// </summary>
        public void sp_AddThresholdThresholdLevelLink(int? plThresholdLevelID, int? plThresholdID)
            => Database.ExecuteSqlRaw("dbo.sp_AddThresholdThresholdLevelLink @plThresholdLevelID, @plThresholdID",
                                            CreateSqlParameter("plThresholdLevelID", plThresholdLevelID, System.Data.SqlDbType.Int),
                                            CreateSqlParameter("plThresholdID", plThresholdID, System.Data.SqlDbType.Int));

        public void UpdateThresholdRuleStatus(int thresholdRuleId, bool permanentDelete, int statusId, UpdateUserId updateUserId)
            => Database.ExecuteSqlRaw("dbo.usp_ThresholdRule_Delete @p0, @p1, @p2, @p3", thresholdRuleId, permanentDelete, statusId, (int)updateUserId);

        public void UpdateThresholdRuleOrder(int thresholdRuleId, int order)
            => Database.ExecuteSqlRaw("dbo.usp_ThresholdRule_UpdateOrder @p0, @p1", thresholdRuleId, order);

        /// <summary>
        /// A null thresholdId is sent as the input value of the id parameter, and the procedure's
        /// returned id is the method's result. This lets the same call both create and update.
        /// </summary>
        public int SaveThreshold(int? thresholdId, string name, UpdateUserId updateUserId, string comment, bool allVariables, bool allSamplePoints, bool allDataSources, bool allSampleTypes, bool allDataQualifiers)
        {
            // Declared as nullable Int so that a missing id can be sent while the parameter can
            // still carry the saved id back.
            var idParam = CreateSqlParameter("plThresholdID", thresholdId, SqlDbType.Int);
            idParam.Direction = System.Data.ParameterDirection.InputOutput;

            // The pbComplianceGrid parameter is always true here; callers cannot change it. Every
            // other flag comes straight from the matching boolean argument.
            Database.ExecuteSqlRaw("dbo.sp_SaveThreshold @plThresholdID out, @psName, @plUpdateUserID, @psComment, @pbComplianceGrid, @pbAllVariables, @pbAllSamplePoints, @pbAllSources, @pbAllSampleTypes, @pbAllDataQualifiers",
                                                     idParam,
                                                     CreateSqlParameter("psName", name, SqlDbType.NVarChar),
                                                     CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int),
                                                     CreateSqlParameter("psComment", comment, SqlDbType.NVarChar),
                                                     CreateSqlParameter("pbComplianceGrid", true, SqlDbType.Bit),
                                                     CreateSqlParameter("pbAllVariables", allVariables, SqlDbType.Bit),
                                                     CreateSqlParameter("pbAllSamplePoints", allSamplePoints, SqlDbType.Bit),
                                                     CreateSqlParameter("pbAllSources", allDataSources, SqlDbType.Bit),
                                                     CreateSqlParameter("pbAllSampleTypes", allSampleTypes, SqlDbType.Bit),
                                                     CreateSqlParameter("pbAllDataQualifiers", allDataQualifiers, SqlDbType.Bit)
                                                     );

            // Unboxing to int throws if the procedure returns DBNull in the output parameter.
            return (int)idParam.Value;
        }

        /// <summary>
        /// Every argument maps to one named parameter of usp_ThresholdRule_Save. Nullable arguments
        /// go through typed parameters, so a null is sent with its declared SQL type. The returned
        /// value is the rule id the procedure writes back, as in SaveThreshold.
        /// </summary>
        public int SaveThresholdRule(int thresholdRuleId, int thresholdId, string name, bool filterTime, DateTime? filterStartDate, DateTime? filterEndDate,
            bool filterMonth, byte? startMonth, byte? endMonth, bool filterMonday, bool filterTuesday, bool filterWednesday, bool filterThursday, bool filterFriday,
            bool filterSaturday, bool filterSunday, int? thresholdLevelTypeID, bool allVariables, bool allSamplePoints, bool allSources, bool allSampleTypes,
            bool allDataQualifiers, byte filterMode, int? numericFilterObjectID, byte? numericFilterType, double? filterLow, double? filterHigh,
            int? numericFilterInterpolation, byte? numericFilterLocationMapping, int? numericFilterSamplePointID, int? comparisonInterpolation, byte comparisonType,
            int? comparisonObjectId, byte? comparisonLocationMapping, int? comparisonSamplePointID, DateTime? startDate, DateTime? endDate, int? consecutiveBreaches,
            int? successorThresholdRuleID, byte? comparisonOperator, int statusID, UpdateUserId updateUserID, byte consecutiveBreachMode,
            byte? consecutiveBreachPeriod, int lastOrder, bool createIndirectBreaches)
        {
            // The rule id is input-output, so the value passed in is what the procedure receives,
            // and whatever it writes back is returned.
            var idParam = CreateSqlParameter("plThresholdRuleID", thresholdRuleId, SqlDbType.Int);
            idParam.Direction = System.Data.ParameterDirection.InputOutput;

            // Parameters bind by name, so the order of the CreateSqlParameter calls need not match
            // the placeholders. Each placeholder in the text, however, must have a parameter of
            // the same name. @plConsecutiveBreachWindow is always sent as null, and the lastOrder
            // and createIndirectBreaches arguments fill @lLastOrder and @pbCreateIndirectBreaches.
            Database.ExecuteSqlRaw("dbo.usp_ThresholdRule_Save @plThresholdRuleID OUT, @plThresholdID, @psRuleName," +
                                        "@pbFilterTime,@pdtFilterStartTime, @pdtFilterEndTime, " +
                                        "@pbFilterMonth,@pyStartMonth, @pyEndMonth," +
                                        "@pbFilterMonday, @pbFilterTuesday, @pbFilterWednesday, @pbFilterThursday,@pbFilterFriday,@pbFilterSaturday, @pbFilterSunday, " +
                                        "@plThresholdLevelTypeID," +
                                        "@pbAllVariables, @pbAllSamplePoints,@pbAllSources, @pbAllSampleTypes, @pbAllDataQualifiers," +
                                        "@pyNumericFilter, @plNumericFilterObjectID,@pyNumericFilterType, @pdFilterLow, @pdFilterHigh," +
                                        "@pyNumericFilterInterpolation, @pyNumericFilterLocationMapping, @plNumericFilterSamplePointID," +
                                        "@pyComparisonInterpolation, @pyComparisonType, @plComparisonObjectID, @pyComparisonLocationMapping,@plComparisonSamplePointID," +
                                        "@pdtStartDate, @pdtEndDate," +
                                        "@plConsecutiveBreaches, @plConsecutiveBreachWindow, @plSuccessorThresholdRuleID, @pyComparisonOperator," +
                                        "@plStatusID, @plUpdateUserID," +
                                        "@pyConsecutiveBreachMode, @pyConsecutiveBreachPeriod, @lLastOrder, @pbCreateIndirectBreaches",
                                        //Main inout param
                                        idParam,
                                        //Boring bits
                                        CreateSqlParameter("plThresholdID", thresholdId, SqlDbType.Int),
                                        CreateSqlParameter("psRuleName", name, SqlDbType.NVarChar),
                                        //Time filter
                                        CreateSqlParameter("pbFilterTime", filterTime, SqlDbType.Bit),
                                        CreateSqlParameter("pdtFilterStartTime", filterStartDate, SqlDbType.DateTime),
                                        CreateSqlParameter("pdtFilterEndTime", filterEndDate, SqlDbType.DateTime),
                                        CreateSqlParameter("pbFilterMonth", filterMonth, SqlDbType.Bit),
                                        CreateSqlParameter("pyStartMonth", startMonth, SqlDbType.TinyInt),
                                        CreateSqlParameter("pyEndMonth", endMonth, SqlDbType.TinyInt),
                                        CreateSqlParameter("pbFilterMonday", filterMonday, SqlDbType.Bit),
                                        CreateSqlParameter("pbFilterTuesday", filterTuesday, SqlDbType.Bit),
                                        CreateSqlParameter("pbFilterWednesday", filterWednesday, SqlDbType.Bit),
                                        CreateSqlParameter("pbFilterThursday", filterThursday, SqlDbType.Bit),
                                        CreateSqlParameter("pbFilterFriday", filterFriday, SqlDbType.Bit),
                                        CreateSqlParameter("pbFilterSaturday", filterSaturday, SqlDbType.Bit),
                                        CreateSqlParameter("pbFilterSunday", filterSunday, SqlDbType.Bit),
                                        //Level
                                        CreateSqlParameter("plThresholdLevelTypeID", thresholdLevelTypeID, SqlDbType.Int),
                                        //Applicability
                                        CreateSqlParameter("pbAllVariables", allVariables, SqlDbType.Bit),
                                        CreateSqlParameter("pbAllSamplePoints", allSamplePoints, SqlDbType.Bit),
                                        CreateSqlParameter("pbAllSources", allSources, SqlDbType.Bit),
                                        CreateSqlParameter("pbAllSampleTypes", allSampleTypes, SqlDbType.Bit),
                                        CreateSqlParameter("pbAllDataQualifiers", allDataQualifiers, SqlDbType.Bit),
                                        //Filtering and Comparison
                                        CreateSqlParameter("pyNumericFilter", filterMode, SqlDbType.TinyInt),
                                        CreateSqlParameter("plNumericFilterObjectID", numericFilterObjectID, SqlDbType.Int),
                                        CreateSqlParameter("pyNumericFilterType", numericFilterType, SqlDbType.TinyInt),
                                        CreateSqlParameter("pdFilterLow", filterLow, SqlDbType.Float),
                                        CreateSqlParameter("pdFilterHigh", filterHigh, SqlDbType.Float),
                                        CreateSqlParameter("pyNumericFilterInterpolation", numericFilterInterpolation, SqlDbType.Int),
                                        CreateSqlParameter("pyNumericFilterLocationMapping", numericFilterLocationMapping, SqlDbType.TinyInt),
                                        CreateSqlParameter("plNumericFilterSamplePointID", numericFilterSamplePointID, SqlDbType.Int),
                                        CreateSqlParameter("pyComparisonInterpolation", comparisonInterpolation, SqlDbType.Int),
                                        CreateSqlParameter("pyComparisonType", comparisonType, SqlDbType.TinyInt),
                                        //Comparison
                                        CreateSqlParameter("plComparisonObjectID", comparisonObjectId, SqlDbType.Int),
                                        CreateSqlParameter("pyComparisonLocationMapping", comparisonLocationMapping, SqlDbType.TinyInt),
                                        CreateSqlParameter("plComparisonSamplePointID", comparisonSamplePointID, SqlDbType.Int),
                                        CreateSqlParameter("pdtStartDate", startDate, SqlDbType.DateTime),
                                        CreateSqlParameter("pdtEndDate", endDate, SqlDbType.DateTime),
                                        CreateSqlParameter("plConsecutiveBreaches", consecutiveBreaches, SqlDbType.Int),
                                        CreateSqlParameter("plConsecutiveBreachWindow", null, SqlDbType.Int),
                                        CreateSqlParameter("plSuccessorThresholdRuleID", successorThresholdRuleID, SqlDbType.Int),
                                        CreateSqlParameter("pyComparisonOperator", comparisonOperator, SqlDbType.TinyInt),
                                        //Update and Status stuff
                                        CreateSqlParameter("plStatusID", statusID, SqlDbType.Int),
                                        CreateSqlParameter("plUpdateUserID", (int)updateUserID, SqlDbType.Int),
                                        CreateSqlParameter("pyConsecutiveBreachMode", consecutiveBreachMode, SqlDbType.TinyInt),
                                        CreateSqlParameter("pyConsecutiveBreachPeriod", consecutiveBreachPeriod, SqlDbType.TinyInt),
                                        CreateSqlParameter("lLastOrder", lastOrder, SqlDbType.Int),
                                        CreateSqlParameter("pbCreateIndirectBreaches", createIndirectBreaches, SqlDbType.Bit));

            // Returns the id left in the output parameter, and the cast throws if that value is
            // DBNull.
            return (int)idParam.Value;
        }

        /// <summary>
        /// The sample point ids are joined into one NVarChar string, for example ids 4, 9 and 12
        /// become "4,9,12". A null thresholdRuleId is still sent as a typed Int parameter.
        /// </summary>
        public void SyncSamplePointsForListThresholdRule(IEnumerable<int> samplePointIds, int thresholdId, int? thresholdRuleId)
            => Database.ExecuteSqlRaw("dbo.usp_Threshold_SyncListSamplePointInstances @psSamplePointIDs, @plThresholdID, @plThresholdRuleID",
                                            CreateSqlParameter("psSamplePointIDs", string.Join(",", samplePointIds), SqlDbType.NVarChar),
                                            CreateSqlParameter("plThresholdID", thresholdId, SqlDbType.Int),
                                            CreateSqlParameter("plThresholdRuleID", thresholdRuleId, SqlDbType.Int));


        public void usp_ThresholdLevelType_Save(SqlParameter plThresholdLevelTypeID, string psName, string psComment, int? plImportance)
            => Database.ExecuteSqlRaw("dbo.usp_ThresholdLevelType_Save @plThresholdLevelTypeID out, @psName, @psComment, @plImportance",
                                            plThresholdLevelTypeID,
                                            CreateSqlParameter("psName", psName, SqlDbType.NVarChar),
                                            CreateSqlParameter("psComment", psComment, SqlDbType.NVarChar),
                                            CreateSqlParameter("plImportance", plImportance, SqlDbType.Int));
        #endregion
    }
}
