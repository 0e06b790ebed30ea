/*
 * Runs SQL Server stored procedures for object import, obligations, policies, business areas and
 * obligation groups, and declares the DbSet properties and model configuration their result rows
 * map onto. Each method builds its arguments in one of two ways: as parameter objects from
 * CreateSqlParameter with an explicit SqlDbType, or as plain values that EF Core binds to @p0, @p1
 * and so on in argument order. Procedures that return rows are run with FromSqlRaw on a DbSet and
 * materialized with ToList before any further LINQ is applied. Procedures that return nothing are
 * run with Database.ExecuteSqlRaw. Result types are either exposed as DbSets or registered in
 * BuildObjectsModel, so EF can map the procedures' columns onto them.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.DAL.Entities.Obligations;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL
{
    using Enums;
    using Results.Datums;
    using Results.Objects;
    using Results.Obligations;
    using Results.ScheduledTasks;
    using Microsoft.Data.SqlClient;
    using System.Data;
    using System.Linq;

    public partial class DataDBContext : DbContext
    {
        #region "Data"


        #endregion

        #region "Objects"





        /// <summary>
        /// Sends one imported sample point to usp_ObjectImport_SaveSamplePoint and returns the
        /// first log row the procedure yields, or null if it yields none. The isDryRun and
        /// updateAssociations flags are forwarded as bit parameters, and whatever effect they have
        /// is decided inside the procedure. The method itself does nothing with the caller's values
        /// except wrap them as parameters.
        /// </summary>
        public ObjectImportSaveLogResult SaveObjectImportSamplePoint(int samplePointId, string longName, string shortName, string siteLongName, double? mainLocX, double? mainLocY, double? mainLocZ, double? secLocX, double? secLocY, double? secLocZ, int? samplePointTypeId, string comment,
                                                                               int? contactId, string projection, string datum, string fieldInstruction, string udfValue1, string udfValue2, string udfValue3, string udfValue4, string udfValue5, string udfValue6, string udfValue7, string udfValue8,
                                                                               string udfValue9, string udfValue10, string udfValue11, string udfValue12, string udfValue13, string udfValue14, string udfValue15, UpdateUserId userId, bool updateAssociations, bool isDryRun)
        {
            var pSamplePointId = CreateSqlParameter("@plSamplePointId", samplePointId, SqlDbType.Int);
            var pLongName = CreateSqlParameter("@psLongName", longName, SqlDbType.NVarChar);
            var pShortName = CreateSqlParameter("@psShortName", shortName, SqlDbType.NVarChar);
            var pSiteLongName = CreateSqlParameter("@psSiteLongName", siteLongName, SqlDbType.NVarChar);
            var pMainLocX = CreateSqlParameter("@pdMainLocX", mainLocX, SqlDbType.Float);
            var pMainLocY = CreateSqlParameter("@pdMainLocY", mainLocY, SqlDbType.Float);
            var pMainLocZ = CreateSqlParameter("@pdMainLocZ", mainLocZ, SqlDbType.Float);
            var pSecLocX = CreateSqlParameter("@pdSecLocX", secLocX, SqlDbType.Float);
            var pSecLocY = CreateSqlParameter("@pdSecLocY", secLocY, SqlDbType.Float);
            var pSecLocZ = CreateSqlParameter("@pdSecLocZ", secLocZ, SqlDbType.Float);
            // A null sample point type is replaced with 0, so the procedure receives a number here
            // rather than a missing value. For example, null is sent as 0 and 7 is sent as 7. The
            // coordinates and contactId, by contrast, are handed to CreateSqlParameter as nullable
            // values unchanged.
            var pSamplePointTypeId = CreateSqlParameter("@plSamplePointTypeId", samplePointTypeId ?? 0, SqlDbType.Int);
            var pComment = CreateSqlParameter("@psComment", comment, SqlDbType.NVarChar);
            var pContactId = CreateSqlParameter("@plContactId", contactId, SqlDbType.Int);
            var pProjection = CreateSqlParameter("@psProjection", projection, SqlDbType.NVarChar);
            var pDatum = CreateSqlParameter("@psDatum", datum, SqlDbType.NVarChar);
            var pFieldInstruction = CreateSqlParameter("@psFieldInstruction", fieldInstruction, SqlDbType.NVarChar);
            var pUdf1 = CreateSqlParameter("@psUdf1", udfValue1, SqlDbType.NVarChar);
            var pUdf2 = CreateSqlParameter("@psUdf2", udfValue2, SqlDbType.NVarChar);
            var pUdf3 = CreateSqlParameter("@psUdf3", udfValue3, SqlDbType.NVarChar);
            var pUdf4 = CreateSqlParameter("@psUdf4", udfValue4, SqlDbType.NVarChar);
            var pUdf5 = CreateSqlParameter("@psUdf5", udfValue5, SqlDbType.NVarChar);
            var pUdf6 = CreateSqlParameter("@psUdf6", udfValue6, SqlDbType.NVarChar);
            var pUdf7 = CreateSqlParameter("@psUdf7", udfValue7, SqlDbType.NVarChar);
            var pUdf8 = CreateSqlParameter("@psUdf8", udfValue8, SqlDbType.NVarChar);
            var pUdf9 = CreateSqlParameter("@psUdf9", udfValue9, SqlDbType.NVarChar);
            var pUdf10 = CreateSqlParameter("@psUdf10", udfValue10, SqlDbType.NVarChar);
            var pUdf11 = CreateSqlParameter("@psUdf11", udfValue11, SqlDbType.NVarChar);
            var pUdf12 = CreateSqlParameter("@psUdf12", udfValue12, SqlDbType.NVarChar);
            var pUdf13 = CreateSqlParameter("@psUdf13", udfValue13, SqlDbType.NVarChar);
            var pUdf14 = CreateSqlParameter("@psUdf14", udfValue14, SqlDbType.NVarChar);
            var pUdf15 = CreateSqlParameter("@psUdf15", udfValue15, SqlDbType.NVarChar);
            // The user id is converted to its integer value, so the procedure only ever sees a
            // number for the updating user.
            var pUserId = CreateSqlParameter("@plUpdateUserId", (int)userId, SqlDbType.Int);
            var pIsDryRun = CreateSqlParameter("@pbDryRun", isDryRun, SqlDbType.Bit);
            var pUpdateAssociations = CreateSqlParameter("@pbUpdateAssociations", updateAssociations, SqlDbType.Bit);

            // In an EXEC-style call the values after the procedure name bind positionally. The
            // placeholder order in this text must therefore follow the procedure's own parameter
            // order, and each placeholder must carry the name of a parameter object built above.
            // Here @pbDryRun comes before @pbUpdateAssociations, so swapping them in the text
            // would swap the two flags.
            const string query = "dbo.usp_ObjectImport_SaveSamplePoint @plSamplePointId, @psLongName, @psShortName, @psSiteLongName, @pdMainLocX, @pdMainLocY, @pdMainLocZ, @pdSecLocX, @pdSecLocY, @pdSecLocZ, @plSamplePointTypeId, @psComment, @plContactId, @psProjection, @psDatum, @psFieldInstruction," +
                                 "@psUdf1, @psUdf2, @psUdf3, @psUdf4, @psUdf5, @psUdf6, @psUdf7," +
                                 "@psUdf8, @psUdf9, @psUdf10, @psUdf11, @psUdf12, @psUdf13, @psUdf14," +
                                 "@psUdf15, @plUpdateUserId, @pbDryRun, @pbUpdateAssociations";
            // ToList runs the procedure and pulls every row before FirstOrDefault is applied.
            // Calling FirstOrDefault directly on the raw query would make EF Core try to wrap the
            // EXEC inside a larger SELECT, which SQL Server cannot compose.
            return ObjectImportSaveResults.FromSqlRaw(query, pSamplePointId, pLongName, pShortName, pSiteLongName, pMainLocX, pMainLocY, pMainLocZ, pSecLocX, pSecLocY, pSecLocZ, pSamplePointTypeId, pComment, pContactId, pProjection, pDatum, pFieldInstruction, pUdf1, pUdf2, pUdf3, pUdf4, pUdf5, pUdf6, pUdf7,
                    pUdf8, pUdf9, pUdf10, pUdf11, pUdf12, pUdf13, pUdf14, pUdf15, pUserId, pIsDryRun, pUpdateAssociations).ToList().FirstOrDefault();
        }

        /// <summary>
        /// Sends one imported variable to usp_ObjectImport_SaveVariable and returns the first log
        /// row it yields, or null if there is none. It follows the same pattern as the sample point
        /// save. variableTypeId is a plain int and is always sent as given, while decimalPlaces and
        /// the three numeric limits are forwarded as nullable values.
        /// </summary>
        public ObjectImportSaveLogResult SaveObjectImportVariable(int variableId, string longName, string shortName, double? lessThanMultiplier, double? physicalMin, double? physicalMax, string unitName,
                                                                           int? decimalPlaces, string comment, string casNumber, int variableTypeId, string colour, string fieldInstruction, string udf1Value, string udf2Value, string udf3Value, string udf4Value, string udf5Value,
                                                                           UpdateUserId updateUserId, bool isDryRun)
        {
            var pVariableId = CreateSqlParameter("@plVariableId", variableId, SqlDbType.Int);
            var pLongName = CreateSqlParameter("@psLongName", longName, SqlDbType.NVarChar);
            var pShortName = CreateSqlParameter("@psShortName", shortName, SqlDbType.NVarChar);
            var pLessThanMultiplier = CreateSqlParameter("@pdLessThanMultiplier", lessThanMultiplier, SqlDbType.Float);
            var pPhysicalMin = CreateSqlParameter("@pdPhysicalMin", physicalMin, SqlDbType.Float);
            var pPhysicalMax = CreateSqlParameter("@pdPhysicalMax", physicalMax, SqlDbType.Float);
            var pUnitName = CreateSqlParameter("@psUnitName", unitName, SqlDbType.NVarChar);
            var pDecimalPlaces = CreateSqlParameter("@plDecimalPlaces", decimalPlaces, SqlDbType.Int);
            var pComment = CreateSqlParameter("@psComment", comment, SqlDbType.NVarChar);
            var pCasNumber = CreateSqlParameter("@psCasNumber", casNumber, SqlDbType.NVarChar);
            var pVariableTypeId = CreateSqlParameter("@plVariableTypeId", variableTypeId, SqlDbType.Int);
            var pColour = CreateSqlParameter("@psColour", colour, SqlDbType.NVarChar);
            var pFieldInstruction = CreateSqlParameter("@psFieldInstruction", fieldInstruction, SqlDbType.NVarChar);
            var pUdf1 = CreateSqlParameter("@psUdf1Value", udf1Value, SqlDbType.NVarChar);
            var pUdf2 = CreateSqlParameter("@psUdf2Value", udf2Value, SqlDbType.NVarChar);
            var pUdf3 = CreateSqlParameter("@psUdf3Value", udf3Value, SqlDbType.NVarChar);
            var pUdf4 = CreateSqlParameter("@psUdf4Value", udf4Value, SqlDbType.NVarChar);
            var pUdf5 = CreateSqlParameter("@psUdf5Value", udf5Value, SqlDbType.NVarChar);
            var pUserId = CreateSqlParameter("@plUpdateUserId", (int)updateUserId, SqlDbType.Int);
            var pIsDryRun = CreateSqlParameter("@pbDryRun", isDryRun, SqlDbType.Bit);

            // The user-defined field placeholders here end in "Value", unlike the sample point
            // call. Each command text must use the exact names of its own parameter objects, and
            // must keep the procedure's positional order.
            const string query = "dbo.usp_ObjectImport_SaveVariable @plVariableId, @psLongName, @psShortName, @pdLessThanMultiplier, @pdPhysicalMin, @pdPhysicalMax, @psUnitName, @plDecimalPlaces, @psComment, @psCasNumber, @plVariableTypeId, @psColour, @psFieldInstruction," +
                                 "@psUdf1Value, @psUdf2Value, @psUdf3Value, @psUdf4Value, @psUdf5Value, @plUpdateUserId, @pbDryRun";
            // Reads through the same result set as the sample point save, so both imports report
            // their outcome in the same row shape.
            return ObjectImportSaveResults.FromSqlRaw(query, pVariableId, pLongName, pShortName, pLessThanMultiplier, pPhysicalMin, pPhysicalMax, pUnitName,
                    pDecimalPlaces, pComment, pCasNumber, pVariableTypeId, pColour, pFieldInstruction, pUdf1, pUdf2, pUdf3, pUdf4, pUdf5,
                    pUserId, pIsDryRun).ToList().FirstOrDefault();
        }

        /// <summary>
        /// Registers the result shapes that stored procedures return. Keyless types are read-only
        /// to EF Core and are never change-tracked, so each query hands back new instances.
        /// EntityNamePairResult is keyed on Id instead. Its rows are therefore tracked, and rows
        /// sharing an Id within one context instance resolve to the same object.
        /// </summary>
        private void BuildObjectsModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<AuditHistoryResult>().HasNoKey();
            modelBuilder.Entity<ListAssociationsResult>().HasNoKey();
            modelBuilder.Entity<sp_CheckForName_Result>().HasNoKey();
            modelBuilder.Entity<usp_Search_NamesOnly_Result>().HasNoKey();
            modelBuilder.Entity<LastModifiedResult>().HasNoKey();
            modelBuilder.Entity<RestoreObjectResult>().HasNoKey();
            modelBuilder.Entity<ObjectAuditActiveTypeResult>().HasNoKey();
            modelBuilder.Entity<ObjectAuditLogResult>().HasNoKey();
            modelBuilder.Entity<IdResult>().HasNoKey();
            modelBuilder.Entity<OrderedItemResult>().HasNoKey();
            modelBuilder.Entity<BooleanResult>().HasNoKey();
            modelBuilder.Entity<EntityNamePairResult>().HasKey(x => x.Id);
            modelBuilder.Entity<ObjectImportResult>().HasNoKey();
            modelBuilder.Entity<ObjectImportSaveLogResult>().HasNoKey();
        }

        #endregion

        #region "Obligations"

        /// <summary>
        /// The sets in this region serve as FromSqlRaw targets for procedure result shapes, and
        /// each is read by the procedure whose columns it matches.
        /// </summary>
        public DbSet<ObligationFilterResult> ObligationFilter { get; set; }

        public DbSet<sproc_Obligation_Condition_ListLinks_Result> ObligationConditionLinks { get; set; }

        public DbSet<sproc_Obligation_Conditions_List_Result> ObligationCondition { get; set; }

        public DbSet<sproc_Obligation_ConditionsByType_List_Result> ObligationConditionsByType { get; set; }

        public DbSet<sproc_Obligation_IssueAuthority_List_Result> ObligationIssueAuthority { get; set; }

        public DbSet<sproc_Obligation_Type_List_Result> ObligationType { get; set; }

        public DbSet<sproc_Obligations_List_Result> Obligations { get; set; }

        public DbSet<usp_Report_ObligationConditionBreakdown_Result> ReportObligationConditionBreakdown { get; set; }

        /// <summary>
        /// Holds the rows that describe obligation tree nodes, as fetched in one pass by the
        /// matching web procedure.
        /// </summary>
        public DbSet<sproc_WEB_ObligationTreeFetchAllNodes_Result> ObligationTreeFetchAllNodes { get; set; }

        #endregion

        #region "Scheduled Task Data"

        /// <summary>
        /// Holds result rows that link obligation conditions to scheduled tasks.
        /// </summary>
        public DbSet<ObligationsConditionsLinkedToScheduledTaskResult> ObligationsConditionsLinkedToScheduledTasks { get; set; }

        #endregion

        #region "Data Update Tables"

        /// <summary>
        /// These sets are typed on the tbl entity classes. They serve both as targets for procedure
        /// results, such as the obligation loads below, and as ordinary entity sets.
        /// </summary>
        public DbSet<tblObligation> tblObligations { get; set; }

        public DbSet<tblObligationConditionType> tblObligationConditionType { get; set; }

        public DbSet<tblObligationCondition_ActionPlan> tblObligationCondition_ActionPlan { get; set; }

        public DbSet<tblObligationCondition_Threshold> tblObligationCondition_Threshold { get; set; }

        public DbSet<tblObligationCondition_MonitoringSchedule> tblObligationCondition_MonitoringSchedule { get; set; }

        public DbSet<tblObligationCondition_ScheduledTask> tblObligationCondition_ScheduledTask { get; set; }

        public DbSet<tblIssuingAuthority> tblIssuingAuthority { get; set; }

        public DbSet<tblObligation_Document> tblObligation_Document { get; set; }

        public DbSet<tblObligation_Type> tblObligation_Type { get; set; }

        #endregion

        #region ObligationGroups
        /// <summary>
        /// Holds obligation groups and the join rows that place an obligation into a group. Group
        /// membership itself is changed through the add and remove procedures further down.
        /// </summary>
        public DbSet<tblObligationGroup> tblObligationGroups { get; set; }

        public DbSet<tblObligationGroup_Obligation> tblObligationGroup_Obligation { get; set; }

        public DbSet<CountObligationGroupsResult> CountObligationGroupsResult { get; set; }

        #endregion ObligationGroups

        public DbSet<tblObligationCondition> tblObligationCondition { get; set; }
        /// <summary>
        /// Has the same entity type as tblObligationGroups, so both properties reach the same set.
        /// The list queries below read through this one, while the by-name lookup reads through
        /// tblObligationGroups.
        /// </summary>
        public DbSet<tblObligationGroup> ObligationGroup { get; set; }
        public DbSet<CheckObligationNameResult> ObligationName {get;set;}

        public DbSet<ObligationConditionThresholdRuleResult> ObligationConditionThresholdRuleResults { get; set; }

        public DbSet<ObligationConditionMonitoringScheduleResult> ObligationConditionMonitoringScheduleResults { get; set; }

        public DbSet<ObligationConditionScheduledTaskResult> ObligationConditionScheduledTaskResults { get; set; }

        public DbSet<ObligationConditionActionPlanResult> ObligationConditionActionPlanResults { get; set; }

        public DbSet<Entities.Policy> Policies { get; set; }

        public DbSet<tblBusinessArea> tblBusinessAreas { get; set; }

        /// <summary>
        /// These three sets receive the node rows returned when a policy, a business area or a
        /// condition type link is added.
        /// </summary>
        public DbSet<sproc_Obligation_Policy_AddNew_Result> ObligationPolicyAddNew { get; set; }

        public DbSet<sproc_Obligation_BusinessArea_AddNew_Result> ObligationBusinessAreaAddNew { get; set; }

        public DbSet<sproc_Obligation_ConditionTypeAddToBusinessArea_Result> ObligationConditionTypeAddToBusinessArea { get; set; }

        public IEnumerable<AuditHistoryResult> GetAuditHistoryObligations(int obligationId)
        {
            const string query = "dbo.usp_obligation_listhistoryaudit @p0";
            var result = AuditHistory.FromSqlRaw(query, obligationId);

            return result.ToList();
        }

        public void UpdateObligationConditionOrder(UpdateUserId userId, int obligationConditionId, int order)
        {

            const string sql = "dbo.usp_ObligationCondition_UpdateOrder @p0, @p1, @p2";
            Database.ExecuteSqlRaw(sql, (int)userId, obligationConditionId, order);
        }

        #region "Obligation Commands" 

        /// <summary>
        /// Updates a business area's name and description. The affected-row count from
        /// ExecuteSqlRaw is discarded, so the caller learns nothing about whether a row matched.
        /// </summary>
        public void sproc_Obligation_BusinessAreaUpdateDetails(int lBusinessAreaID, string sName, string sDescription)
        {
            var lBusinessAreaIDParameter = CreateSqlParameter("lBusinessAreaID", lBusinessAreaID, SqlDbType.Int);
            var sNameParameter = CreateSqlParameter("sName", sName, SqlDbType.NVarChar);
            var sDescriptionParameter = CreateSqlParameter("sDescription", sDescription, SqlDbType.NVarChar);
            var query = "dbo.sproc_Obligation_BusinessAreaUpdateDetails @lBusinessAreaID, @sName, @sDescription";
            var _ = Database.ExecuteSqlRaw(query, lBusinessAreaIDParameter, sNameParameter, sDescriptionParameter);
        }

        /// <summary>
        /// Adds a policy and returns its node row for the obligation tree.
        /// </summary>
        public IEnumerable<sproc_Obligation_Policy_AddNew_Result> sproc_Obligation_Policy_AddNew(string sPolicyName, string sPolicyDescription)
        {
            var sPolicyNameParameter = CreateSqlParameter("sPolicyName", sPolicyName, SqlDbType.NVarChar);
            var sPolicyDescriptionParameter = CreateSqlParameter("sPolicyDescription", sPolicyDescription, SqlDbType.NVarChar);
            var query = "dbo.sproc_Obligation_Policy_AddNew @sPolicyName, @sPolicyDescription";
            // ToList runs the insert at call time. Returning the unmaterialized query would delay
            // the insert until the caller enumerated it, and would run it again on each
            // enumeration.
            return ObligationPolicyAddNew.FromSqlRaw(query, sPolicyNameParameter, sPolicyDescriptionParameter).ToList();
        }

        /// <summary>
        /// Adds a business area under its parent node and returns its node row for the obligation tree.
        /// </summary>
        public IEnumerable<sproc_Obligation_BusinessArea_AddNew_Result> sproc_Obligation_BusinessArea_AddNew(string sBusinessAreaName, string sBusinessAreaDescription, int? lPolicyParentID, string sPolicyParentType)
        {
            var sBusinessAreaNameParameter = CreateSqlParameter("sBusinessAreaName", sBusinessAreaName, SqlDbType.NVarChar);
            var sBusinessAreaDescriptionParameter = CreateSqlParameter("sBusinessAreaDescription", sBusinessAreaDescription, SqlDbType.NVarChar);
            // The parent id may be null. It is forwarded together with the parent type string
            // exactly as given, and how a null parent is handled is left to the procedure.
            var lPolicyParentIDParameter = CreateSqlParameter("lPolicyParentID", lPolicyParentID, SqlDbType.Int);
            var sPolicyParentTypeParameter = CreateSqlParameter("sPolicyParentType", sPolicyParentType, SqlDbType.NVarChar);
            var query = "dbo.sproc_Obligation_BusinessArea_AddNew @sBusinessAreaName, @sBusinessAreaDescription, @lPolicyParentID, @sPolicyParentType";
            return ObligationBusinessAreaAddNew.FromSqlRaw(query, sBusinessAreaNameParameter, sBusinessAreaDescriptionParameter, lPolicyParentIDParameter, sPolicyParentTypeParameter).ToList();
        }

        /// <summary>
        /// Links a condition type to a business area and returns the condition type's node row.
        /// </summary>
        public IEnumerable<sproc_Obligation_ConditionTypeAddToBusinessArea_Result> sproc_Obligation_ConditionTypeAddToBusinessArea(int? lConditionTypeID, int? lBusinessAreaID)
        {
            var lConditionTypeIDParameter = CreateSqlParameter("lConditionTypeID", lConditionTypeID, SqlDbType.Int);
            var lBusinessAreaIDParameter = CreateSqlParameter("lBusinessAreaID", lBusinessAreaID, SqlDbType.Int);
            var query = "dbo.sproc_Obligation_ConditionTypeAddToBusinessArea @lConditionTypeID, @lBusinessAreaID";
            // Both ids are nullable here and are forwarded unchanged. ToList forces the link to be
            // made at call time for the same reason as the other add methods.
            return ObligationConditionTypeAddToBusinessArea.FromSqlRaw(query, lConditionTypeIDParameter, lBusinessAreaIDParameter).ToList();
        }

        /// <summary>
        /// Deletes a business area by id. Any rows that depend on it are handled by the procedure,
        /// and the affected-row count is discarded.
        /// </summary>
        public void sproc_Obligation_DeleteBusinessArea(int lBusinessAreaID)
        {
            var lBusinessAreaIDParameter = CreateSqlParameter("lBusinessAreaID", lBusinessAreaID, SqlDbType.Int);
            var query = "dbo.sproc_Obligation_DeleteBusinessArea @lBusinessAreaID";
            var _ = Database.ExecuteSqlRaw(query, lBusinessAreaIDParameter);
        }

        /// <summary>
        /// Deletes a policy by id, with the same discarded count as the business area delete.
        /// </summary>
        public void sproc_Obligation_DeletePolicy(int lPolicyID)
        {
            var lPolicyIDParameter = CreateSqlParameter("lPolicyID", lPolicyID, SqlDbType.Int);
            var query = "dbo.sproc_Obligation_DeletePolicy @lPolicyID";
            var _ = Database.ExecuteSqlRaw(query, lPolicyIDParameter);
        }

        /// <summary>
        /// Renames a policy and replaces its description. It has the same shape as the business
        /// area update, but calls the policy procedure.
        /// </summary>
        public void sproc_Obligation_PolicyUpdateDetails(int lPolicyID, string sName, string sDescription)
        {
            var lPolicyIDParameter = CreateSqlParameter("lPolicyID", lPolicyID, SqlDbType.Int);
            var sNameParameter = CreateSqlParameter("sName", sName, SqlDbType.NVarChar);
            var sDescriptionParameter = CreateSqlParameter("sDescription", sDescription, SqlDbType.NVarChar);
            var query = "dbo.sproc_Obligation_PolicyUpdateDetails @lPolicyID, @sName, @sDescription";
            var _ = Database.ExecuteSqlRaw(query, lPolicyIDParameter, sNameParameter, sDescriptionParameter);
        }

        #endregion

        #region "Obligation Data Queries"

        /// <summary>
        /// Returns the single obligation row the load procedure yields, or null if the id matches
        /// nothing. ToList comes first so EF Core does not try to compose FirstOrDefault onto the
        /// EXEC.
        /// </summary>
        public tblObligation GetObligation(int obligationId)
        {
            const string sql = "dbo.usp_Obligation_Load @p0";
            return tblObligations.FromSqlRaw(sql, obligationId).ToList().FirstOrDefault();
        }

        /// <summary>
        /// Finds the obligation that owns a condition by running the procedure with the condition
        /// id. It takes the first row if there are several and returns null if there are none.
        /// </summary>
        public tblObligation GetObligationForCondition(int conditionId)
        {
            const string sql = "dbo.usp_Obligations_GetForCondition @p0";
            return tblObligations.FromSqlRaw(sql, conditionId).ToList().FirstOrDefault();
        }
        #endregion


        /// <summary>
        /// The group ids are sent as one comma-separated string; two Guids a and b become "a,b".
        /// The procedure has to split that string itself. A null sequence makes string.Join throw
        /// ArgumentNullException before any SQL runs.
        /// </summary>
        public IEnumerable<tblObligationGroup> GetObligationGroups(Guid userId, string roleName, IEnumerable<Guid> userGroupIds, int desktopUserId)
        {
            const string sql = "dbo.usp_ObligationGroups_List @p0, @p1, @p2, @p3";
            var result = ObligationGroup.FromSqlRaw(sql, userId, roleName, string.Join(",", userGroupIds), desktopUserId);
            return result.ToList();
        }

        /// <summary>
        /// Returns the first group the by-name procedure yields, or null if there is none. Any
        /// matching on the name happens inside the procedure.
        /// </summary>
        public tblObligationGroup GetObligationGroupByName(string name)
        {
            const string sql = "dbo.usp_ObligationGroup_LoadByName @p0";
            return tblObligationGroups.FromSqlRaw(sql, name).ToList().FirstOrDefault();
        }

        /// <summary>
        /// Returns all obligations the procedure lists for one group, materialized before
        /// returning.
        /// </summary>
        public IEnumerable<tblObligation> GetObligationsForGroup(int obligationGroupId)
        {
            const string sql = "dbo.usp_Obligation_ListForGroup @p0";
            return tblObligations.FromSqlRaw(sql, obligationGroupId).ToList();
        }

        /// <summary>
        /// Takes no arguments, so the command text has no placeholders and FromSqlRaw gets no
        /// parameters.
        /// </summary>
        public IEnumerable<tblObligation> GetUngroupedObligations()
        {
            const string sql = "dbo.usp_Obligation_ListUngrouped";
            return tblObligations.FromSqlRaw(sql).ToList();
        }


        public void AddObligationForGroup(int obligationGroupId, int obligationId)
        {
            const string sql = "dbo.usp_ObligationGroup_AddObligation @p0, @p1";
            Database.ExecuteSqlRaw(sql, obligationGroupId, obligationId);
        }


        /// <summary>
        /// Removes an obligation from a group. It is the counterpart of the add method and uses the
        /// same argument order.
        /// </summary>
        public void RemoveObligationForGroup(int obligationGroupId, int obligationId) 
        { 
            const string sql = "dbo.usp_ObligationGroup_RemoveObligation @p0, @p1";
            Database.ExecuteSqlRaw(sql, obligationGroupId, obligationId);
        }

        /// <summary>
        /// Saves a group's name and returns the id the procedure leaves in its output parameter.
        /// The caller passes the current id in, and gets back whatever value the procedure writes.
        /// </summary>
        public int SaveObligationGroup(int obligationGroupId, string name)
        {
            var paramObligationGroupId = CreateSqlParameter("plObligationGroupID", obligationGroupId, SqlDbType.Int);
            // Making the parameter InputOutput, together with OUT in the command text, lets the
            // procedure both read the incoming id and write an id back.
            paramObligationGroupId.Direction = ParameterDirection.InputOutput;
            var paramName = CreateSqlParameter("psObligationGroupName", name, SqlDbType.NVarChar);
            const string sql = "dbo.usp_ObligationGroup_Save @plObligationGroupID OUT, @psObligationGroupName";

            Database.ExecuteSqlRaw(sql, paramObligationGroupId, paramName);
            // The written value is only present once ExecuteSqlRaw has returned, because SqlClient
            // copies output values into the parameter object after the command completes.
            return (int)paramObligationGroupId.Value;
        }

        /// <summary>
        /// Removes a group by id. The procedure decides what happens to the group's links to
        /// obligations.
        /// </summary>
        public void RemoveObligationGroup(int obligationGroupId) 
        { 
            const string sql = "dbo.usp_ObligationGroup_Remove @p0";
            Database.ExecuteSqlRaw(sql, obligationGroupId);
        }

        /// <summary>
        /// Lists the groups an obligation belongs to, read through the ObligationGroup set.
        /// </summary>
        public IEnumerable<tblObligationGroup> GetObligationGroupsForObligation(int obligationId)
        {
            const string sql = "dbo.usp_ObligationGroup_ListForObligation @p0";
            var result = ObligationGroup.FromSqlRaw(sql, obligationId);
            return result.ToList();
        }


        public IEnumerable<tblObligationCondition> GetObligationsByConditionType(int conditionTypeId, Guid userId, string roleName, IEnumerable<Guid> userGroupIds, int desktopUserId)
        {
            const string sql = "dbo.usp_ObligationCondition_ByConditionType @p0, @p1, @p2, @p3, @p4";
            var result = tblObligationCondition.FromSqlRaw(sql, conditionTypeId, userId, roleName, string.Join(",", userGroupIds), desktopUserId);
            return result.ToList();
        }
    }
}
