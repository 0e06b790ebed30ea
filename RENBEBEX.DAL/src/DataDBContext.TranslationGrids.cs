/*
 * Wraps SQL Server stored procedures for several areas: threshold level types, threshold breach
 * checks, deleted threshold rules, and translation grids with their data, locations, sources,
 * sample types and calculation suite links. Methods that change data call ExecuteSqlRaw and return
 * nothing, except the two save methods. Those send an id as an InputOutput parameter and return
 * the id the procedure writes back. Methods that read data run FromSqlRaw against a keyless DbSet
 * and copy the rows into a list. The private Build*Model methods set the keyless registrations,
 * relationships, keys and column details these sets depend on.
 */
using RENBEBEX.DAL.Entities.DataSources;
using RENBEBEX.DAL.Entities.SamplePoints;
using RENBEBEX.DAL.Entities.SampleTypes;
using RENBEBEX.DAL.Entities.Thresholds;
using RENBEBEX.DAL.Entities.UserDefinedFields;
using RENBEBEX.DAL.Entities.Variables;
using RENBEBEX.DAL.Entities.Users;
using RENBEBEX.DAL.Results.Objects;
using RENBEBEX.DAL.Results.Thresholds;
using RENBEBEX.DAL.Results.Datums;
using Microsoft.EntityFrameworkCore;
using Microsoft.Data.SqlClient;
using System.Data.Common;
using Microsoft.EntityFrameworkCore.Storage;
using RENBEBEX.DAL.Results.Calculations;
using RENBEBEX.DAL.Entities.Upgrades;

namespace RENBEBEX.DAL
{
    public partial class DataDBContext : DbContext
    {
        /// <summary>
        /// Saves a threshold level type and returns its id, read back from the same parameter that
        /// carried it in. If the procedure leaves that parameter as DBNull, the int cast at the end
        /// throws InvalidCastException.
        /// </summary>
        public int SaveThresholdLevelType(int thresholdLevelTypeId, string name, string comment, int importance)
        {
            var thresholdLevelTypeIdOutParam = CreateSqlParameter("plThresholdLevelTypeId", thresholdLevelTypeId, System.Data.SqlDbType.Int);
            // InputOutput is what lets the value the procedure assigns be read from Value after
            // the call. With plain Input, Value would still hold the id that was passed in.
            thresholdLevelTypeIdOutParam.Direction = System.Data.ParameterDirection.InputOutput;
            var nameParam = CreateSqlParameter("psName", name, System.Data.SqlDbType.NVarChar);
            var commentParam = CreateSqlParameter("psComment", comment, System.Data.SqlDbType.NVarChar);
            var importanceParam = CreateSqlParameter("plImportance", importance, System.Data.SqlDbType.Int);

            // The "out" keyword in the EXEC text and the InputOutput direction on the parameter
            // are both needed for the procedure's assignment to reach the client.
            Database.ExecuteSqlRaw("dbo.usp_ThresholdLevelType_Save @plThresholdLevelTypeID out, @psName, @psComment, @plImportance", thresholdLevelTypeIdOutParam, nameParam, commentParam, importanceParam);

            return (int)thresholdLevelTypeIdOutParam.Value;
        }

        public void RemoveThresholdLevelType(int thresholdLevelTypeId)
        {
            var thresholdLevelTypeIdParam = CreateSqlParameter("plThresholdLevelTypeID", thresholdLevelTypeId, System.Data.SqlDbType.Int);

            Database.ExecuteSqlRaw("dbo.usp_ThresholdLevelType_Delete @plThresholdLevelTypeID", thresholdLevelTypeIdParam);
        }

        public IEnumerable<CheckDeleteResult> CheckDeleteThresholdLevelType(int thresholdLevelTypeId)
        {
            return CheckDelete.FromSqlRaw("dbo.usp_ThresholdLevelType_CheckDelete @p0", thresholdLevelTypeId).ToList();
        }

        /// <summary>
        /// The UpdateUserId enum is cast to its underlying int because the parameter is declared as
        /// SqlDbType.Int.
        /// </summary>
        public void AutoRenameThresholdLevelsByType(int thresholdLevelTypeId, Enums.UpdateUserId userId)
        {
            var thresholdLevelTypeIdParam = CreateSqlParameter("plThresholdLevelTypeID", thresholdLevelTypeId, System.Data.SqlDbType.Int);
            var userIdParam = CreateSqlParameter("plUpdateUserID", (int)userId, System.Data.SqlDbType.Int);

            Database.ExecuteSqlRaw("dbo.usp_ThresholdLevel_AutoRenameByType @plThresholdLevelTypeID, @plUpdateUserID", thresholdLevelTypeIdParam, userIdParam);
        }

        public void ThresholdCheckForBreaches(int thresholdId, int ruleId)
        {
            Database.ExecuteSqlRaw("dbo.usp_ThresholdBreach_CheckThreshold @p0, @p1", thresholdId, ruleId);
        }

        /// <summary>
        /// Despite the method name, the procedure run here is the compliance grid procedure that
        /// copies source settings from the parent, keyed by the threshold id.
        /// </summary>
        public void UpdateThresholdSourceAndLevelAssociations(int thresholdId)
        {
            Database.ExecuteSqlRaw("dbo.usp_ComplianceGrid_CopySourceSettingsFromParent @p0", thresholdId);
        }

        public void ThresholdLevelDeleteUnassignedObjects(int thresholdId)
        {
            Database.ExecuteSqlRaw("dbo.usp_ThresholdLevel_DeleteUnassignedObjects @p0", thresholdId);
        }

        public void SyncThresholdInstances(Enums.UpdateUserId userId, int thresholdLevelId)
        {
            Database.ExecuteSqlRaw("dbo.sp_Update_ThresholdInstance @p0, @p1", (int)userId, thresholdLevelId);
        }

        public void CheckBatchForThresholdBreaches(int batchId)
        {
            var batchIdParam = CreateSqlParameter("plBatchID", batchId, System.Data.SqlDbType.Int);

            Database.ExecuteSqlRaw("dbo.usp_ThresholdBreach_CheckBatch @plBatchID", batchIdParam);
        }

        /// <summary>
        /// Group ids are sent as one comma-separated string, so two groups become "guid1,guid2" and
        /// an empty list becomes an empty string. string.Join throws ArgumentNullException if
        /// userGroupIds is null.
        /// </summary>
        public IEnumerable<ThresholdRuleLoadResult> GetDeletedThresholdRules(Guid userId, string roleName, IEnumerable<Guid> userGroupIds, int desktopUserId)
        {
            return ThresholdRule.FromSqlRaw("dbo.usp_ThresholdRule_ListDeletedForUser @p0, @p1, @p2, @p3",
                userId,
                roleName,
                string.Join(",", userGroupIds),
                desktopUserId).ToList();
        }

        /// <summary>
        /// Configures the threshold result types and tables. Any result type read through
        /// FromSqlRaw without a primary key needs a HasNoKey entry here, or EF Core rejects it when
        /// the model is built.
        /// </summary>
        private void BuildThresholdsModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<CheckThresholdLevelTypeNameResult>().HasNoKey();
            modelBuilder.Entity<ListThresholdRulesResult>().HasNoKey();
            modelBuilder.Entity<ListThresholdLevelTypeResult>().HasNoKey();
            modelBuilder.Entity<LoadThresholdResult>().HasNoKey();
            modelBuilder.Entity<sproc_WEB_ThresholdLimitsForGraphing_Result>().HasNoKey();
            modelBuilder.Entity<ThresholdLimitResult>().HasNoKey();
            modelBuilder.Entity<ThresholdThresholdRuleResult>().HasNoKey();
            modelBuilder.Entity<ThresholdListDataSourceFamilyResult>().HasNoKey();
            modelBuilder.Entity<ThresholdListDataSourceFamilyUnselectedResult>().HasNoKey();
            modelBuilder.Entity<ThresholdLevelTypesForCalculationResult>().HasNoKey();
            modelBuilder.Entity<usp_ComplianceGrid_CellDetailsForRULE_Result>().HasNoKey();
            modelBuilder.Entity<usp_ComplianceGrid_DateList_Result>().HasNoKey();
            modelBuilder.Entity<ThresholdDataQualifierResult>().HasNoKey();
            modelBuilder.Entity<ThresholdSampleTypeResult>().HasNoKey();
            modelBuilder.Entity<ThresholdRuleVariableResult>().HasNoKey();
            modelBuilder.Entity<ThresholdVariableResult>().HasNoKey();
            modelBuilder.Entity<ThresholdSamplePointGroupResult>().HasNoKey();
            modelBuilder.Entity<ThresholdVariableSuiteResult>().HasNoKey();
            modelBuilder.Entity<ThresholdRuleFilterListResult>().HasNoKey();
            modelBuilder.Entity<ThresholdRuleSamplePointResult>().HasNoKey();
            modelBuilder.Entity<ThresholdRuleLoadResult>().HasNoKey();

            // Links each threshold rule to one level type through lThresholdLevelTypeID. This
            // exposes the reverse ThresholdRules collection on the level type.
            modelBuilder.Entity<tblThresholdRule>()
                .HasOne(e => e.tlkpThresholdLevelType)
                .WithMany(e => e.ThresholdRules)
                .HasForeignKey(e => e.lThresholdLevelTypeID);

            // Declaring a trigger on the table makes EF Core avoid a bare OUTPUT clause when
            // saving rule rows. SQL Server rejects that clause on tables with triggers.
            modelBuilder.Entity<tblThresholdRule>()
                .ToTable(tb => tb.HasTrigger("trigger"));

            // A breach row is identified by its data id and rule id together. Tracking two breach
            // entities with the same pair in one context throws.
            modelBuilder.Entity<tblThresholdBreach>()
                .HasKey(t => new { t.lDataID, t.lThresholdRuleID });                
        }

        /// <summary>
        /// Keyless sets used only as roots for FromSqlRaw calls that map procedure result columns
        /// onto these result types.
        /// </summary>
        public DbSet<DeletedTranslationGridResult> DeletedTranslationGridResults { get; set; }
        public DbSet<TranslationGridResult> TranslationGridResults { get; set; }
        public DbSet<TranslationGridDataResult> TranslationGridDataResults { get; set; }
        public DbSet<TranslationGridLocationResult> TranslationGridLocationResults { get; set; }
        public DbSet<TranslationGridDataSourceResult> TranslationGridDataSourceResults { get; set; }
        public DbSet<TranslationGridSampleTypeResult> TranslationGridSampleTypeResults { get; set; }
        public DbSet<usp_Translation_ListTranslation_Result> Translation { get; set; }

        /// <summary>
        /// Runs the list procedure with no arguments and returns every row it yields as a list.
        /// </summary>
        public IEnumerable<usp_Translation_ListTranslation_Result> usp_Translation_ListTranslation()
        {
            return Translation.FromSqlRaw("dbo.usp_Translation_ListTranslation").ToList();
        }

        public IEnumerable<DeletedTranslationGridResult> GetDeletedTranslationGrids()
        {
            return DeletedTranslationGridResults.FromSqlRaw("dbo.usp_Translation_ListDeleted").ToList();
        }

        public TranslationGridResult GetTranslationGrid(int translationGridId)
        {
            // ToList must come before FirstOrDefault. Calling FirstOrDefault on the raw query
            // would make EF Core try to compose SQL around an EXEC statement, and that fails. If
            // the procedure returns no rows, the method returns null.
            return TranslationGridResults.FromSqlRaw("dbo.usp_Translation_Load @p0", translationGridId).ToList().FirstOrDefault();
        }

        public IEnumerable<TranslationGridDataResult> GetTranslationGridData(int translationGridId, int objectId, string culture)
        {
            // The culture string is passed as the third positional value. The rows returned
            // therefore depend on the grid, the object and the culture.
            return TranslationGridDataResults.FromSqlRaw("dbo.usp_Translation_ListData @p0, @p1, @p2", translationGridId, objectId, culture).ToList();
        }

        public void RemoveTranslationGridData(int translationGridId, int objectId)
        {
            // Grid id and object id are bound to @p0 and @p1 in that order.
            Database.ExecuteSqlRaw("dbo.usp_Translation_RemoveData @p0, @p1", translationGridId, objectId);
        }

        public void AddTranslationGridData(int translationGridId, int objectId, string sourceValue, string targetValue, string culture)
        {
            // All five values are bound by position. The order grid, object, source value, target
            // value, culture must match the procedure's parameter order.
            Database.ExecuteSqlRaw("dbo.usp_Translation_AddData @p0, @p1, @p2, @p3, @p4", translationGridId, objectId, sourceValue, targetValue, culture);
        }

        /// <summary>
        /// Creates or updates a translation grid, depending on the procedure's handling of the
        /// incoming id, and returns the id it writes back. The two nullable target ids are passed
        /// straight to CreateSqlParameter. The booleans become Bit parameters.
        /// </summary>
        public int SaveTranslationGrid(int id,
                                       string longName,
	                                   int sourceVariableId,
                                       int targetVariableId,
	                                   Enums.UpdateUserId updateUserId,
	                                   int? targetDataSourceId,
                                       int? targetSampleTypeId,
	                                   int numericMatchingOption,
	                                   int objectTypeId,
	                                   bool allSampleTypes,
	                                   bool allDataSources,
	                                   bool copyAnalysisDate,
                                       bool copyChanged,
	                                   bool copyComment,
	                                   bool copyCoordinates,
	                                   bool copyDataQualifier,
	                                   bool copyDetectionLimit,
	                                   bool copyLabRef,
	                                   bool copySampleRef,
	                                   bool copyTestMethod,
	                                   bool copyUncertainty,
	                                   bool copyUserDefinedFields,
                                       bool copyUpdateUser)
        {
            var idParam = CreateSqlParameter("@plTranslationID", id, System.Data.SqlDbType.Int);
            // Makes the id writable by the procedure, so the new or existing id can be read back
            // from idParam.Value after the call.
            idParam.Direction = System.Data.ParameterDirection.InputOutput;

            var longNameParam = CreateSqlParameter("@psLongName", longName, System.Data.SqlDbType.NVarChar);
            var sourceVariableIdParam = CreateSqlParameter("@plSourceVarID", sourceVariableId, System.Data.SqlDbType.Int);
            var targetVariableIdParam = CreateSqlParameter("@plTargetVarID", targetVariableId, System.Data.SqlDbType.Int);
            var updateUserIdParam = CreateSqlParameter("@plUpdateUserID", (int)updateUserId, System.Data.SqlDbType.Int);
            // The comment is not a method argument. An empty string is always sent for it.
            var commentParam = CreateSqlParameter("@psComment", string.Empty, System.Data.SqlDbType.NVarChar);
            var targetDataSourceIdParam = CreateSqlParameter("@plTargetSourceID", targetDataSourceId, System.Data.SqlDbType.Int);
            var targetSampleTypeIdParam = CreateSqlParameter("@plTargetSampleTypeID", targetSampleTypeId, System.Data.SqlDbType.Int);
            // Declared as TinyInt, so numericMatchingOption must fit in the range 0 to 255 on the
            // database side.
            var numericMatchingOptionParam = CreateSqlParameter("@pyNumericMatchingOption", numericMatchingOption, System.Data.SqlDbType.TinyInt);
            var objectTypeIdParam = CreateSqlParameter("@plObjectTypeID", objectTypeId, System.Data.SqlDbType.Int);
            var allSampleTypesParam = CreateSqlParameter("@pbAllSampleTypes", allSampleTypes, System.Data.SqlDbType.Bit);
            var allDataSourcesParam = CreateSqlParameter("@pbAllSources", allDataSources, System.Data.SqlDbType.Bit);
            var copyAnalysisDateParam = CreateSqlParameter("@pbCopyAnalysisDate", copyAnalysisDate, System.Data.SqlDbType.Bit);
            var copyChangedParam = CreateSqlParameter("@pbCopyChanged", copyChanged, System.Data.SqlDbType.Bit);
            var copyCommentParam = CreateSqlParameter("@pbCopyComment", copyComment, System.Data.SqlDbType.Bit);
            var copyCoordinatesParam = CreateSqlParameter("@pbCopyCoordinates", copyCoordinates, System.Data.SqlDbType.Bit);
            var copyDataQualifierParam = CreateSqlParameter("@pbCopyDataQualifier", copyDataQualifier, System.Data.SqlDbType.Bit);
            var copyDetectionLimitParam = CreateSqlParameter("@pbCopyDetectionLimit", copyDetectionLimit, System.Data.SqlDbType.Bit);
            var copyLabRefParam = CreateSqlParameter("@pbCopyLabRef", copyLabRef, System.Data.SqlDbType.Bit);
            var copySampleRefParam = CreateSqlParameter("@pbCopySampleRef", copySampleRef, System.Data.SqlDbType.Bit);
            var copyTestMethodParam = CreateSqlParameter("@pbCopyTestMethod", copyTestMethod, System.Data.SqlDbType.Bit);
            var copyUncertaintyParam = CreateSqlParameter("@pbCopyUncertainty", copyUncertainty, System.Data.SqlDbType.Bit);
            var copyUserDefinedFieldsParam = CreateSqlParameter("@pbCopyUserDefinedFields", copyUserDefinedFields, System.Data.SqlDbType.Bit);
            var copyUpdateUserParam = CreateSqlParameter("@pbCopyUpdateUser", copyUpdateUser, System.Data.SqlDbType.Bit);
            
            // The parameter names in this EXEC text are passed by position. Their order here, not
            // the order of the C# arguments, must match the procedure's own parameter list. Adding
            // or moving a flag means changing this text, the SqlParameter list and the method
            // signature together.
            Database.ExecuteSqlRaw("dbo.usp_Translation_Save @plTranslationID OUT, @psLongName, @plSourceVarID, @plTargetVarID, @plUpdateUserID, @psComment, @plTargetSourceID, @plTargetSampleTypeID, @pyNumericMatchingOption, @plObjectTypeID, @pbAllSampleTypes, @pbAllSources, @pbCopyAnalysisDate, @pbCopyChanged, @pbCopyComment, @pbCopyCoordinates, @pbCopyDataQualifier, @pbCopyDetectionLimit, @pbCopyLabRef, @pbCopySampleRef, @pbCopyTestMethod, @pbCopyUncertainty, @pbCopyUserDefinedFields, @pbCopyUpdateUser",
                                   idParam,
                                   longNameParam,
                                   sourceVariableIdParam,
                                   targetVariableIdParam,
                                   updateUserIdParam,
                                   commentParam,
                                   targetDataSourceIdParam,
                                   targetSampleTypeIdParam,
                                   numericMatchingOptionParam,
                                   objectTypeIdParam,
                                   allSampleTypesParam,
                                   allDataSourcesParam,
                                   copyAnalysisDateParam,
                                   copyChangedParam,
                                   copyCommentParam,
                                   copyCoordinatesParam,
                                   copyDataQualifierParam,
                                   copyDetectionLimitParam,
                                   copyLabRefParam,
                                   copySampleRefParam,
                                   copyTestMethodParam,
                                   copyUncertaintyParam,
                                   copyUserDefinedFieldsParam,
                                   copyUpdateUserParam);

            // Reads back the id the procedure wrote through the OUT parameter. A DBNull here makes
            // the cast throw.
            return (int)idParam.Value;
        }

        public IEnumerable<TranslationGridLocationResult> GetLocationsForTranslationGrid(int translationGridId)
        {
            // Always passes false as the second argument, so this method uses only one mode of the
            // location list procedure.
            return TranslationGridLocationResults.FromSqlRaw("dbo.usp_Translation_ListSelectedLocations @p0, @p1", translationGridId, false).ToList();
        }

        public void AddLocationForTranslationGrid(int translationGridId, int locationId)
        {
            // The location id is bound to @p0 and the grid id to @p1, which is the reverse of the
            // method's parameter order. Keep this order, because the procedure binds by position.
            Database.ExecuteSqlRaw("dbo.usp_Translation_AddLocation @p0, @p1", locationId, translationGridId);
        }

        public void RemoveLocationForTranslationGrid(int translationGridId, int locationId)
        {
            // Uses the same location-then-grid order as the add call above.
            Database.ExecuteSqlRaw("dbo.usp_Translation_RemoveLocation @p0, @p1", locationId, translationGridId);
        }

        public void RemoveAllLocationsForTranslationGrid(int translationGridId)
        {
            // Clears every location link for the grid in one call, with no need to list them
            // first.
            Database.ExecuteSqlRaw("dbo.usp_Translation_RemoveAllLocations @p0", translationGridId);
        }

        public IEnumerable<TranslationGridDataSourceResult> GetDataSourcesForTranslationGrid(int translationGridId)
        {
            return TranslationGridDataSourceResults.FromSqlRaw("dbo.usp_Translation_ListSources @p0", translationGridId).ToList();
        }

        public void AddDataSourceForTranslationGrid(int translationGridId, int dataSourceId)
        {
            // Unlike the location calls, the grid id comes first here and the data source id
            // second.
            Database.ExecuteSqlRaw("dbo.usp_Translation_AddSource @p0, @p1", translationGridId, dataSourceId);
        }

        public void RemoveDataSourceForTranslationGrid(int translationGridId, int dataSourceId)
        {
            Database.ExecuteSqlRaw("dbo.usp_Translation_RemoveSource @p0, @p1", translationGridId, dataSourceId);
        }

        public IEnumerable<TranslationGridSampleTypeResult> GetSampleTypesForTranslationGrid(int translationGridId)
        {
            // Returns the sample types the procedure lists for this grid, copied into a list
            // before returning.
            return TranslationGridSampleTypeResults.FromSqlRaw("dbo.usp_Translation_ListSampleTypes @p0", translationGridId).ToList();
        }

        public void AddSampleTypeForTranslationGrid(int translationGridId, int sampleTypeId)
        {
            // Grid id first, sample type id second, matching the remove call below.
            Database.ExecuteSqlRaw("dbo.usp_Translation_AddSampleType @p0, @p1", translationGridId, sampleTypeId);
        }

        public void RemoveSampleTypeForTranslationGrid(int translationGridId, int sampleTypeId)
        {
            Database.ExecuteSqlRaw("dbo.usp_Translation_RemoveSampleType @p0, @p1", translationGridId, sampleTypeId);
        }

        public IEnumerable<CalculationSuiteTranslationResult> GetTranslationsForCalculationSuite(int calculationSuiteId)
        {
            // Reads through the CalculationSuiteTranslationResults set, with the suite id as the
            // only positional argument.
            return CalculationSuiteTranslationResults.FromSqlRaw("dbo.usp_TranslationGrid_ListByCalcSuite @p0", calculationSuiteId).ToList();
        }

        public void AddTranslationGridForCalculationSuite(int calculationSuiteId, int translationGridId)
        {
            // The suite id comes first and the grid id second in both the add and remove suite
            // calls.
            Database.ExecuteSqlRaw("dbo.usp_CalcSuite_AddTranslationGrid @p0, @p1", calculationSuiteId, translationGridId);
        }

        public void RemoveTranslationGridForCalculationSuite(int calculationSuiteId, int translationId)
        {
            Database.ExecuteSqlRaw("dbo.usp_CalcSuite_RemoveTranslationGrid @p0, @p1", calculationSuiteId, translationId);
        }

        public void DeleteTranslationGrid(int translationGridId, Enums.UpdateUserId updateUserId)
        {
            // Named SqlParameter objects bind by name. The EXEC text still decides the position
            // each value takes in the call.
            var translationGridIdParam = CreateSqlParameter("@plTranslationID", translationGridId, System.Data.SqlDbType.Int);
            var updateUserIdParam = CreateSqlParameter("@plUpdateUserID", (int)updateUserId, System.Data.SqlDbType.Int);

            Database.ExecuteSqlRaw("dbo.usp_Translation_Delete @plTranslationID, @plUpdateUserID", translationGridIdParam, updateUserIdParam);
        }

        public void RestoreTranslationGrid(int translationGridId, Enums.UpdateUserId updateUserId)
        {
            var translationGridIdParam = CreateSqlParameter("@plTranslationID", translationGridId, System.Data.SqlDbType.Int);
            var updateUserIdParam = CreateSqlParameter("@plUpdateUserID", (int)updateUserId, System.Data.SqlDbType.Int);
            // The status is declared as TinyInt and is always 0 for a restore.
            var statusIdParam = CreateSqlParameter("@plStatusID", 0, System.Data.SqlDbType.TinyInt);

            Database.ExecuteSqlRaw("dbo.usp_Translation_Delete @plTranslationID, @plUpdateUserID, @plStatusID", translationGridIdParam, updateUserIdParam, statusIdParam);
        }

        /// <summary>
        /// Registers every translation grid result type as keyless so that FromSqlRaw can map
        /// procedure rows onto them.
        /// </summary>
        private void BuildTranslationGridsModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<DeletedTranslationGridResult>().HasNoKey();
            modelBuilder.Entity<TranslationGridResult>().HasNoKey();
            modelBuilder.Entity<TranslationGridDataResult>().HasNoKey();
            modelBuilder.Entity<TranslationGridLocationResult>().HasNoKey();
            modelBuilder.Entity<TranslationGridDataSourceResult>().HasNoKey();
            modelBuilder.Entity<TranslationGridSampleTypeResult>().HasNoKey();
            modelBuilder.Entity<usp_Translation_ListTranslation_Result>().HasNoKey();
        }

        /// <summary>
        /// The set over the tblKeyInfo table, whose version columns are configured in
        /// BuildUpgradesModel.
        /// </summary>
        public DbSet<tblKeyInfo> tblKeyInfoes { get; set; }

        private void BuildUpgradesModel(ModelBuilder modelBuilder)
        {
            // Fixed-length mapping gives a char or nchar column. SQL Server pads shorter stored
            // values with trailing spaces, so code that compares these values may need to trim
            // them.
            modelBuilder.Entity<tblKeyInfo>()
                .Property(e => e.sDatabaseVersion)
                .IsFixedLength();

            // The web version column gets the same fixed-length mapping and the same
            // trailing-space padding as the database version column.
            modelBuilder.Entity<tblKeyInfo>()
                .Property(e => e.sWebVersion)
                .IsFixedLength();
        }

        /// <summary>
        /// Tracked sets over the user-defined field tables. These include the fields, their groups,
        /// the group-to-field links, choices, types and values.
        /// </summary>
        public DbSet<tblUdf> tblUdfs { get; set; }
        public DbSet<tblUdfGroup_Udf> tblUdfGroup_Udfs { get; set; }
        public DbSet<tblUdfChoice> tblUdfChoices { get; set; }
        public DbSet<tblUdfGroup> tblUdfGroups { get; set; }
        public DbSet<tblUdfType> tblUdfTypes { get; set; }
        /// <summary>
        /// The fully qualified type name pins the value set to the entity in the UserDefinedFields
        /// namespace.
        /// </summary>
        public DbSet<RENBEBEX.DAL.Entities.UserDefinedFields.tblUdfValue> tblUdfValues { get; set; }
    }
}
