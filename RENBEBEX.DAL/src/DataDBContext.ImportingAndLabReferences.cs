/*
 * Wraps SQL Server stored procedures for saving import rows, import log messages, sample templates
 * and lab references, for reading lab references and localised display names, and for writing
 * database log entries. Writes build SqlParameter objects, run the procedure with
 * Database.ExecuteSqlRaw and read back the new or existing ID from an output parameter. Reads run
 * the procedure through FromSqlRaw on a DbSet of a result type and copy the rows into a list. The
 * Build*Model methods mark those result types as keyless so EF Core can take them from procedures
 * without a primary key. The only state shared across methods is the context's database
 * connection.
 */
using RENBEBEX.DAL.Entities.DataSources;
using RENBEBEX.DAL.Entities.Locales;
using RENBEBEX.DAL.Entities.Mapping;
using RENBEBEX.DAL.Entities.SampleTypes;
using RENBEBEX.DAL.Entities.Sites;
using RENBEBEX.DAL.Enums;
using RENBEBEX.DAL.Results.Batches;
using RENBEBEX.DAL.Results.DataSources;
using RENBEBEX.DAL.Results.Datums;
using RENBEBEX.DAL.Results.Importing;
using RENBEBEX.DAL.Results.LabReferences;
using RENBEBEX.DAL.Results.Locales;
using RENBEBEX.DAL.Results.Mapping;
using RENBEBEX.DAL.Results.Objects;
using RENBEBEX.DAL.Results.SamplePoints;
using RENBEBEX.DAL.Results.SampleTypes;
using RENBEBEX.DAL.Results.Selections;
using RENBEBEX.DAL.Results.Sites;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System.Data;

namespace RENBEBEX.DAL
{
    public partial class DataDBContext : DbContext
    {
        #region Custom Methods

        /// <summary>
        /// Saves one imported row through dbo.sp_SaveImportData, sending both the raw text read
        /// from the import file (the original* arguments) and the values resolved from it (IDs,
        /// dates, numbers). Nothing is returned; the row ID only travels through the in/out
        /// parameter.
        /// </summary>
        public void UpdateImportData(
            long? importDataId,
            int batchId,
            string originalVariable,
            int? variableId,
            string originalSite,
            int? siteId,
            string originalSamplePoint,
            int? samplePointId,
            string originalUnit,
            int? unitId,
            string originalDataSource,
            int? dataSourceId,
            string originalDate,
            string originalTime,
            DateTime? date,
            string valueText,
            string tag,
            string comment,
            string originalSampleType,
            int? sampleTypeId,
            string originalEndDate,
            string originalEndTime,
            DateTime? endDate,
            string originalLocationX,
            double? locationX,
            string originalLocationY,
            double? locationY,
            string originalLocationZ,
            double? locationZ,
            string sampleReference,
            string labReference,
            bool autoValidation,
            string originalAnalysis,
            DateTime? analysis,
            string originalDetectionLimit,
            double? detectionLimit,
            string testMethod,
            string originalUncertainty,
            double? uncertainty,
            string dataQualifier,
            string udf1,
            string udf2,
            string udf3,
            string udf4,
            string udf5,
            bool duplicateStatus,
            string hyperlink,
            UpdateUserId updateUserId,
            string cultureCode,
            bool valueWasUpdated)
        {
            // Parameters
            var importDataIdParam = CreateSqlParameter("@plImportDataID", importDataId, SqlDbType.BigInt);
            // InputOutput, so the procedure gets the given ID as input and can also write an ID
            // back into this parameter.
            importDataIdParam.Direction = ParameterDirection.InputOutput;

            var batchIdParam = CreateSqlParameter("@plBatchID", batchId, SqlDbType.Int);
            var originalVariableParam = CreateSqlParameter("@psVariable", originalVariable, SqlDbType.NVarChar);
            // A missing variable ID is sent as 0 rather than null, and the same is done for site,
            // sample point, unit and data source. The sample type ID further down is passed as
            // given, so it may reach the procedure as null.
            var variableIdParam = CreateSqlParameter("@plVariableID", variableId ?? 0, SqlDbType.Int);

            var originalSiteParam = CreateSqlParameter("@psSite", originalSite, SqlDbType.NVarChar);
            var siteIdParam = CreateSqlParameter("@plSiteID", siteId ?? 0, SqlDbType.Int);

            var originalSamplePointParam = CreateSqlParameter("@psSamplePoint", originalSamplePoint, SqlDbType.NVarChar);
            var samplePointIdParam = CreateSqlParameter("@plSamplePointID", samplePointId ?? 0, SqlDbType.Int);

            var originalUnitParam = CreateSqlParameter("@psUnit", originalUnit, SqlDbType.NVarChar);
            var unitIdParam = CreateSqlParameter("@plUnitID", unitId ?? 0, SqlDbType.Int);

            var originalDataSourceParam = CreateSqlParameter("@psSource", originalDataSource, SqlDbType.NVarChar);
            var dataSourceIdParam = CreateSqlParameter("@plSourceID", dataSourceId ?? 0, SqlDbType.Int);

            var dateParam = CreateSqlParameter("@pdtDate", date, SqlDbType.DateTime);
            var originalDateParam = CreateSqlParameter("@psDate", originalDate, SqlDbType.NVarChar);
            var originalTimeParam = CreateSqlParameter("@psTime", originalTime, SqlDbType.NVarChar);

            var valueTextParam = CreateSqlParameter("@psText", valueText, SqlDbType.VarChar);
            var tagParam = CreateSqlParameter("@psTag", tag, SqlDbType.NVarChar);
            var commentParam = CreateSqlParameter("@psComment", comment, SqlDbType.NVarChar);

            var sampleTypeIdParam = CreateSqlParameter("@plSampleTypeID", sampleTypeId, SqlDbType.Int);
            var originalSampleTypeParam = CreateSqlParameter("@psSampleType", originalSampleType, SqlDbType.NVarChar);

            var endDateParam = CreateSqlParameter("@pdtEndDate", endDate, SqlDbType.DateTime);
            var originalEndDateParam = CreateSqlParameter("@psEndDate", originalEndDate, SqlDbType.NVarChar);
            var originalEndTimeParam = CreateSqlParameter("@psEndTime", originalEndTime, SqlDbType.NVarChar);

            var originalLocationXParam = CreateSqlParameter("@psLocationX", originalLocationX, SqlDbType.NVarChar);
            var locationXParam = CreateSqlParameter("@pdLocationX", locationX, SqlDbType.Float);

            var originalLocationYParam = CreateSqlParameter("@psLocationY", originalLocationY, SqlDbType.NVarChar);
            var locationYParam = CreateSqlParameter("@pdLocationY", locationY, SqlDbType.Float);

            var originalLocationZParam = CreateSqlParameter("@psLocationZ", originalLocationZ, SqlDbType.NVarChar);
            var locationZParam = CreateSqlParameter("@pdLocationZ", locationZ, SqlDbType.Float);

            var sampleReferenceParam = CreateSqlParameter("@psSampleRef", sampleReference, SqlDbType.NVarChar);
            var labReferenceParam = CreateSqlParameter("@psLabRef", labReference, SqlDbType.NVarChar);

            var autoValidationParam = CreateSqlParameter("@pbAutoValidation", autoValidation, SqlDbType.Bit);

            var analysisParam = CreateSqlParameter("@pdtAnalysis", analysis, SqlDbType.DateTime);
            var originalAnalysisParam = CreateSqlParameter("@psAnalysis", originalAnalysis, SqlDbType.NVarChar);

            var detectionLimitParam = CreateSqlParameter("@pdDetectionLimit", detectionLimit, SqlDbType.Float);
            var originalDetectionLimitParam = CreateSqlParameter("@psDetectionLimit", originalDetectionLimit, SqlDbType.NVarChar);
            var testMethodParam = CreateSqlParameter("@psTestMethod", testMethod, SqlDbType.NVarChar);

            var uncertaintyParam = CreateSqlParameter("@pdUncertainty", uncertainty, SqlDbType.Float);
            var originalUncertaintyParam = CreateSqlParameter("@psUncertainty", originalUncertainty, SqlDbType.NVarChar);

            var dataQualifierParam = CreateSqlParameter("@psDataQualifier", dataQualifier, SqlDbType.NVarChar);
            var udf1Param = CreateSqlParameter("@psUDF1", udf1, SqlDbType.NVarChar);
            var udf2Param = CreateSqlParameter("@psUDF2", udf2, SqlDbType.NVarChar);
            var udf3Param = CreateSqlParameter("@psUDF3", udf3, SqlDbType.NVarChar);
            var udf4Param = CreateSqlParameter("@psUDF4", udf4, SqlDbType.NVarChar);
            var udf5Param = CreateSqlParameter("@psUDF5", udf5, SqlDbType.NVarChar);

            var duplicateStatusParam = CreateSqlParameter("@plDuplicateStatus", duplicateStatus, SqlDbType.Bit);
            var hyperlinkParam = CreateSqlParameter("@psHyperlink", hyperlink, SqlDbType.NVarChar);
            // The UpdateUserId value is cast and sent as its integer value.
            var updateUserIdParam = CreateSqlParameter("@plUpdateUserID", (int)updateUserId, SqlDbType.Int);

            var cultureCodeParam = CreateSqlParameter("@cultureCode", cultureCode, SqlDbType.NVarChar);
            // The C# flag valueWasUpdated is sent under the procedure parameter name
            // @pbUpdateTextValue.
            var valueWasUpdatedParam = CreateSqlParameter("@pbUpdateTextValue", valueWasUpdated, SqlDbType.Bit);

            // The EXEC text passes arguments by position, so its order must match the procedure's
            // declared parameter order. The SqlParameter objects after it are matched to
            // placeholders by name, so their order in this argument list may differ, as the
            // ImportDataID one does. The OUT keyword is required for the procedure's value to flow
            // back into importDataIdParam.
            Database.ExecuteSqlRaw("dbo.sp_SaveImportData @plBatchID, @psVariable, @plVariableID, @psSite, @plSiteID, @psSamplePoint, @plSamplePointID, @psUnit, @plUnitID, @psSource, @plSourceID, @pdtDate, @psDate, @psTime, @psText, @psTag, @psComment, @psSampleType, @plSampleTypeID, @pdtEndDate, @psEndDate, @psEndTime, @psLocationX, @pdLocationX, @psLocationY, @pdLocationY, @psLocationZ, @pdLocationZ, @psSampleRef, @psLabRef, @pbAutoValidation, @pdtAnalysis, @psAnalysis, @pdDetectionLimit, @psDetectionLimit, @psTestMethod, @pdUncertainty, @psUncertainty, @psDataQualifier, @psUDF1, @psUDF2, @psUDF3, @psUDF4, @psUDF5, @plDuplicateStatus, @psHyperlink, @plImportDataID OUT, @plUpdateUserID, @cultureCode, @pbUpdateTextValue",
                importDataIdParam, batchIdParam, originalVariableParam, variableIdParam,
                originalSiteParam, siteIdParam, originalSamplePointParam, samplePointIdParam,
                originalUnitParam, unitIdParam, originalDataSourceParam, dataSourceIdParam,
                dateParam, originalDateParam, originalTimeParam,
                valueTextParam, tagParam, commentParam,
                originalSampleTypeParam, sampleTypeIdParam, endDateParam, originalEndDateParam, originalEndTimeParam,
                originalLocationXParam, locationXParam, originalLocationYParam, locationYParam, originalLocationZParam, locationZParam,
                sampleReferenceParam, labReferenceParam, autoValidationParam,
                analysisParam, originalAnalysisParam, detectionLimitParam, originalDetectionLimitParam, testMethodParam,
                uncertaintyParam, originalUncertaintyParam, dataQualifierParam,
                udf1Param, udf2Param, udf3Param, udf4Param, udf5Param,
                duplicateStatusParam, hyperlinkParam, updateUserIdParam,
                cultureCodeParam, valueWasUpdatedParam);
        }

        public int SampleTemplateSave(int sampleTemplateId, string name, string description, int dataSourceId, UpdateUserId updateUserId, string udf1, string udf2, string udf3, string udf4, string udf5, string udf6, string udf7, string udf8, string udf9, string udf10)
        {
            var sampleTemplateIdParam = CreateSqlParameter("@plDetCodeID", sampleTemplateId, SqlDbType.Int);
            // InputOutput, so the given ID is sent in and the procedure's resulting ID is read
            // back after the call.
            sampleTemplateIdParam.Direction = ParameterDirection.InputOutput;

            // @plVariableID is always sent as 0 from this method; callers cannot set it.
            Database.ExecuteSqlRaw("dbo.usp_DetCode_Save @plDetCodeID OUT, @psDetCode, @psDescription, @plSourceID, @plVariableID, @plUpdateUserID,@psUDF1, @psUDF2, @psUDF3, @psUDF4, @psUDF5, @psUDF6, @psUDF7, @psUDF8, @psUDF9, @psUDF10", sampleTemplateIdParam,
                CreateSqlParameter("@psDetCode", name, SqlDbType.VarChar),
                CreateSqlParameter("@psDescription", description, SqlDbType.VarChar),
                CreateSqlParameter("@plSourceID", dataSourceId, SqlDbType.Int),
                CreateSqlParameter("@plVariableID", 0, SqlDbType.Int),
                CreateSqlParameter("@plUpdateUserID", (int)updateUserId, SqlDbType.Int),
                CreateSqlParameter("@psUDF1", udf1, SqlDbType.VarChar),
                CreateSqlParameter("@psUDF2", udf2, SqlDbType.VarChar),
                CreateSqlParameter("@psUDF3", udf3, SqlDbType.VarChar),
                CreateSqlParameter("@psUDF4", udf4, SqlDbType.VarChar),
                CreateSqlParameter("@psUDF5", udf5, SqlDbType.VarChar),
                CreateSqlParameter("@psUDF6", udf6, SqlDbType.VarChar),
                CreateSqlParameter("@psUDF7", udf7, SqlDbType.VarChar),
                CreateSqlParameter("@psUDF8", udf8, SqlDbType.VarChar),
                CreateSqlParameter("@psUDF9", udf9, SqlDbType.VarChar),
                CreateSqlParameter("@psUDF10", udf10, SqlDbType.VarChar));

            // Value holds what the procedure wrote to @plDetCodeID. If that is DBNull, the cast
            // throws InvalidCastException.
            return (int)sampleTemplateIdParam.Value;
        }

        /// <summary>
        /// Writes one import log entry for a batch through dbo.usp_ImportMessage_AddLog and returns
        /// the new message ID. The object, int, date and string arguments are optional payloads,
        /// and any of them may be null.
        /// </summary>
        public long AddImportMessage(
            int batchId,
            int messageType,
            int? objectId,
            int? objectType,
            int? intValue,
            DateTime? dateValue,
            string stringValue)
        {
            var importMessageId = CreateSqlParameter("@plImportMessageID", 0, SqlDbType.BigInt);
            // Output only: the 0 given when the parameter is created is not sent as input; the
            // procedure supplies the value.
            importMessageId.Direction = ParameterDirection.Output;

            var batchIdParam = CreateSqlParameter("@plBatchID", batchId, SqlDbType.Int);
            var messageTypeParam = CreateSqlParameter("@plImportMessageTypeID", messageType, SqlDbType.Int);
            var objectIdParam = CreateSqlParameter("@plObjectID", objectId, SqlDbType.Int);
            var objectTypeParam = CreateSqlParameter("@plObjectTypeID", objectType, SqlDbType.Int);
            var intValueParam = CreateSqlParameter("@plValue", intValue, SqlDbType.Int);
            var dateValueParam = CreateSqlParameter("@pdtValue", dateValue, SqlDbType.DateTime);
            var stringValueParam = CreateSqlParameter("@psValue", stringValue, SqlDbType.NVarChar);

            // The output parameter is listed first both in the EXEC text and in the argument list.
            // Binding is by name, but the EXEC text order must follow the procedure's signature.
            Database.ExecuteSqlRaw("dbo.usp_ImportMessage_AddLog @plImportMessageID OUT, @plBatchID, @plImportMessageTypeID,@plObjectID, @plObjectTypeID, @plValue, @pdtValue, @psValue", importMessageId, batchIdParam, messageTypeParam, objectIdParam, objectTypeParam, intValueParam, dateValueParam, stringValueParam);

            // The output is read as a BigInt, so it is unboxed as long. A DBNull result would make
            // this cast throw.
            return (long)importMessageId.Value;
        }


        #region Model Building

        /// <summary>
        /// Registers the import-related result types as keyless. EF Core can then materialise them
        /// from stored procedure output, never tracks them, and cannot save them back.
        /// </summary>
        private void BuildImportingModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<ImportDataListResult>().HasNoKey();
            modelBuilder.Entity<ImportDataResult>().HasNoKey();
            modelBuilder.Entity<ImportMessageArgumentResult>().HasNoKey();
            modelBuilder.Entity<sproc_LoadBatchLog_ImportFolders_Result>().HasNoKey();
            modelBuilder.Entity<BatchLogResult>().HasNoKey();
            modelBuilder.Entity<ImportSummaryResult>().HasNoKey();
            modelBuilder.Entity<ValidateDataSourceResolutionResult>().HasNoKey();
            modelBuilder.Entity<ValidateSamplePointResolutionResult>().HasNoKey();
            modelBuilder.Entity<ValidateSampleTypeResolutionResult>().HasNoKey();
            modelBuilder.Entity<ValidateSiteResolutionResult>().HasNoKey();
            modelBuilder.Entity<ImportDataCountResult>().HasNoKey();
            modelBuilder.Entity<DuplicateImportDatumResult>().HasNoKey();

        }

        #endregion //Model Building

        #endregion //Custom Methods

        /// <summary>
        /// Rows returned when searching lab references by partial text; used by
        /// GetLabRefByPartialReference.
        /// </summary>
        public DbSet<LabRefListResult> LabRefResults { get; set; }

        /// <summary>
        /// Single-column result used only to pull an ID out of dbo.usp_LabRef_GetIDFromRef.
        /// </summary>
        public DbSet<LabRefIdResult> LabRefIdResults { get; set; }

        /// <summary>
        /// Full lab reference rows, used by both single-record loaders below.
        /// </summary>
        public DbSet<LabRefResult> LabRefResult { get; set; }

        /// <summary>
        /// Loads one lab reference by ID, or returns null when the procedure returns no rows.
        /// </summary>
        public LabRefResult GetLabRefById(int labRefId)
        {
            // EF Core cannot compose further SQL around an EXEC call, so the rows are materialised
            // with ToList before FirstOrDefault runs in memory. The raw value becomes parameter
            // @p0 by its position.
            return LabRefResult.FromSqlRaw("dbo.usp_LabRef_Load @p0", labRefId).ToList().FirstOrDefault();
        }

        /// <summary>
        /// Same approach as GetLabRefById, but the lookup is by the reference text; null when
        /// nothing matches.
        /// </summary>
        public LabRefResult GetLabRefByLabRef(string labRef)
        {
            return LabRefResult.FromSqlRaw("dbo.usp_LabRef_LoadByLabRef @p0", labRef).ToList().FirstOrDefault();
        }

        /// <summary>
        /// Runs dbo.usp_LabRef_CheckLabRef for the given reference text and returns the ID the
        /// procedure writes back.
        /// </summary>
        public int CheckCreateLabRef(string labReference, UpdateUserId userId)
        {
            var labRefIdParam = CreateSqlParameter("plLabRefID", null, SqlDbType.Int);
            // Starts as null input and receives the procedure's ID through OUT. A DBNull result
            // makes the int cast at the end throw.
            labRefIdParam.Direction = ParameterDirection.InputOutput;

            var labReferenceParam = CreateSqlParameter("psLabRef", labReference, SqlDbType.NVarChar);
            var userIdParam = CreateSqlParameter("plUpdateUserID", (int)userId, SqlDbType.NVarChar);

            // The placeholders are in the procedure's positional order (reference, ID, user),
            // which differs from how the parameters were created above; the parameters themselves
            // bind by name.
            Database.ExecuteSqlRaw("dbo.usp_LabRef_CheckLabRef @psLabRef, @plLabRefID OUT, @plUpdateUserID", labReferenceParam, labRefIdParam, userIdParam);

            return (int)labRefIdParam.Value;
        }

        /// <summary>
        /// Returns lab references matching a partial string, with the count passed to the procedure
        /// as maxResults; the matching and limiting are done by the procedure.
        /// </summary>
        public IEnumerable<LabRefListResult> GetLabRefByPartialReference(string searchString, int maxResults)
        {
            // The two raw values become @p0 and @p1 in argument order, so searchString must come
            // before maxResults.
            return LabRefResults.FromSqlRaw("dbo.usp_LabRef_ListByRef @p0, @p1", searchString, maxResults).ToList();
        }

        /// <summary>
        /// Returns the ID for an exact lab reference string, or null when the procedure returns no
        /// row.
        /// </summary>
        public int? GetIdByLabReference(string labRef)
        {
            var labRefParam = CreateSqlParameter("psLabRef", labRef, SqlDbType.NVarChar);

            // The null-conditional operator turns an empty result into null instead of throwing on
            // a missing first row.
            return LabRefIdResults.FromSqlRaw("dbo.usp_LabRef_GetIDFromRef @psLabRef", labRefParam).ToList().FirstOrDefault()?.lLabRefId;
        }

        /// <summary>
        /// Lists what a lab reference is associated with, read through the ListAssociations set,
        /// and materialised for the same non-composable reason as the other reads.
        /// </summary>
        public IEnumerable<ListAssociationsResult> GetLabReferenceAssociations(int labRefId)
        {
            return ListAssociations.FromSqlRaw("dbo.usp_LabRef_ListAssociations @p0", labRefId).ToList();
        }

        public int SaveLabReference(
            int? Id,
            string labReference,
            UpdateUserId updateUserId,
            int? samplePointId,
            int? dataSourceId,
            int? sampleTemplateId,
            bool isAnalysed,
            DateTime? analysedDate,
            int? sampleTypeId,
            DateTime? receivedDate,
            bool isReported,
            string comment,
            string testMethod,
            string matrix,
            string udf1,
            string udf2,
            string udf3,
            string udf4,
            string udf5)
        {
            // InputOutput: Id is sent in as given, and after the call the parameter holds the
            // procedure's ID.
            var labRefIdParam = CreateSqlParameter("plLabRefID", Id, SqlDbType.Int);
            labRefIdParam.Direction = ParameterDirection.InputOutput;

            var labReferenceParam = CreateSqlParameter("psLabRef", labReference, SqlDbType.NVarChar);
            var userIdParam = CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int);
            var samplePointIdParam = CreateSqlParameter("plSamplePointID", samplePointId, SqlDbType.Int);
            var dataSourceIdParam = CreateSqlParameter("plSourceID", dataSourceId, SqlDbType.Int);
            var sampleTemplateIdParam = CreateSqlParameter("plDetCodeID", sampleTemplateId, SqlDbType.Int);
            var analysedParam = CreateSqlParameter("pbAnalysed", isAnalysed, SqlDbType.Bit);
            var analysedDateParam = CreateSqlParameter("pdtAnalysis", analysedDate, SqlDbType.DateTime);
            var sampleTypeIdParam = CreateSqlParameter("plSampleTypeID", sampleTypeId, SqlDbType.Int);
            var receivedDateParam = CreateSqlParameter("pdtSampleReceived", receivedDate, SqlDbType.DateTime);
            var reportedParam = CreateSqlParameter("pbReported", isReported, SqlDbType.Bit);
            var commentParam = CreateSqlParameter("psComment", comment, SqlDbType.NVarChar);
            var testMethodParam = CreateSqlParameter("psTestMethod", testMethod, SqlDbType.NVarChar);
            var matrixParam = CreateSqlParameter("psMatrix", matrix, SqlDbType.NVarChar);
            var udf1Param = CreateSqlParameter("psUDF1", udf1, SqlDbType.NVarChar);
            var udf2Param = CreateSqlParameter("psUDF2", udf2, SqlDbType.NVarChar);
            var udf3Param = CreateSqlParameter("psUDF3", udf3, SqlDbType.NVarChar);
            var udf4Param = CreateSqlParameter("psUDF4", udf4, SqlDbType.NVarChar);
            var udf5Param = CreateSqlParameter("psUDF5", udf5, SqlDbType.NVarChar);

            // The positional order of this EXEC text must match the procedure's signature. The
            // argument list below happens to follow the same order, but binding is by name.
            Database.ExecuteSqlRaw("dbo.usp_LabRef_Save @plLabRefID OUT, @psLabRef, @plUpdateUserID, @plSamplePointID, @plSourceID, @plDetCodeID, @pbAnalysed, @pdtAnalysis, @plSampleTypeID, @pdtSampleReceived, @pbReported, @psComment, @psTestMethod, @psMatrix, @psUDF1, @psUDF2, @psUDF3, @psUDF4, @psUDF5", 
                labRefIdParam,
                labReferenceParam,
                userIdParam,
                samplePointIdParam,
                dataSourceIdParam,
                sampleTemplateIdParam,
                analysedParam,
                analysedDateParam,
                sampleTypeIdParam,
                receivedDateParam,
                reportedParam,
                commentParam,
                testMethodParam,
                matrixParam,
                udf1Param,
                udf2Param,
                udf3Param,
                udf4Param,
                udf5Param);

            // Throws InvalidCastException if the procedure leaves the output as DBNull.
            return (int)labRefIdParam.Value;
        }
        #region Model Building
        /// <summary>
        /// Makes the three lab reference result types keyless so they can be filled from the
        /// procedures above.
        /// </summary>
        private void BuildLabReferencesModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<LabRefListResult>().HasNoKey();
            modelBuilder.Entity<LabRefIdResult>().HasNoKey();
            modelBuilder.Entity<LabRefResult>().HasNoKey();
        }
        #endregion

        /// <summary>
        /// Display-name rows produced by dbo.sproc_WEB_Globalisation_DisplayNames.
        /// </summary>
        public virtual DbSet<sproc_WEB_Globalisation_DisplayNames_Result> GlobalisationDisplayNames { get; set; }

        public virtual DbSet<tblWeb_Globalisation_Objects> tblWeb_Globalisation_Objects { get; set; }

        /// <summary>
        /// Loads display names, filtered by globalisation object and culture IDs; either filter may
        /// be null, and what a null means is decided by the procedure.
        /// </summary>
        public virtual IEnumerable<sproc_WEB_Globalisation_DisplayNames_Result> sproc_WEB_Globalisation_DisplayNames(int? globalisationObjectID, int? lCultureID)
        {
            var lGlobalisationObjectID = CreateSqlParameter("lGlobalisationObjectID", globalisationObjectID, SqlDbType.Int);
            var lcultureIDParam = CreateSqlParameter("lCultureID", lCultureID, SqlDbType.Int);

            // Named placeholders bind to the two SqlParameters by name, and ToList runs the
            // procedure immediately instead of returning a deferred query.
            return GlobalisationDisplayNames.FromSqlRaw("dbo.sproc_WEB_Globalisation_DisplayNames @lGlobalisationObjectID, @lCultureID", lGlobalisationObjectID, lcultureIDParam).ToList();
        }

        /// <summary>
        /// Saves one localised display name for an object and culture through
        /// dbo.sproc_WEB_Globalisation_SaveDisplayName, with no value returned.
        /// </summary>
        public void sproc_WEB_Globalisation_SaveDisplayName(int? globalisationObjectId, int? lObjectID, int? lCultureID, string sDisplayName)
        {
            var globalisationObjectIdParam = CreateSqlParameter("globalisationObjectId", globalisationObjectId, SqlDbType.Int);
            var objectIdParam = CreateSqlParameter("lObjectID", lObjectID, SqlDbType.Int);
            var cultureIDParam = CreateSqlParameter("lCultureID", lCultureID, SqlDbType.Int);
            var displayNameParam = CreateSqlParameter("sDisplayName", sDisplayName, SqlDbType.NVarChar);


            // The four placeholders follow the procedure's positional order and match the
            // parameter names created above.
            Database.ExecuteSqlRaw("dbo.sproc_WEB_Globalisation_SaveDisplayName @globalisationObjectId, @lObjectID, @lCultureID, @sDisplayName",
                globalisationObjectIdParam,
                objectIdParam,
                cultureIDParam,
                displayNameParam);
        }

        #region Model Building
        /// <summary>
        /// Only the display-name result type needs keyless registration, since the globalisation
        /// objects set is not configured here.
        /// </summary>
        private void BuildLocalesModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<sproc_WEB_Globalisation_DisplayNames_Result>().HasNoKey();
        }
        #endregion

        /// <summary>
        /// Writes a log entry through dbo.sp_AddDBLog. Every value is passed positionally, so the
        /// argument order below is what maps each value to the procedure.
        /// </summary>
        public void AddDatabaseLog(string message, int? errorNumber, string location, string source, byte? severity, string versionNumber, long? parentId, string processName)
        {
            // Nine placeholders take nine values; the eighth is always the literal 0, so
            // processName lands in @p8. Inserting or removing an argument shifts every later value
            // onto the wrong procedure parameter.
            Database.ExecuteSqlRaw("dbo.sp_AddDBLog @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8", message, errorNumber, location, source, severity, versionNumber, parentId, 0, processName);
        }

        #region Navigation 
        /// <summary>
        /// Sets for map area selection and picture layer data; no model configuration for them is
        /// in this part of the class.
        /// </summary>
        public DbSet<usp_MapArea_Selection_Result> MapAreaSelection { get; set; }

        public DbSet<MapImageResult> MapImages { get; set; }

        public DbSet<tblPictureLayer> tblPictureLayers { get; set; }

        public DbSet<tblPictureLayerSelection> tblPictureLayerSelections { get; set; }

        public DbSet<tblMapArea> tblMapAreas { get; set; }

        public DbSet<tblAreaLayerSelection> tblAreaLayerSelections { get; set; }
        #endregion
    }
}
