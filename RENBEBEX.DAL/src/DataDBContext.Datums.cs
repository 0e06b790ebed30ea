/*
 * Maps the measurement-data stored procedures onto the shared DataDBContext: saving one datum,
 * listing the duplicates of a datum, bulk-editing many datums at once, and setting up the keyless
 * result types these procedures return. Every call goes through Database.ExecuteSqlRaw or a
 * DbSet's FromSqlRaw, with the procedure arguments in the order the SQL text lists them. Query
 * results are materialised with ToList before they are returned, so no open reader is left behind.
 * BuildDatumsModel must be applied to the ModelBuilder before any of its result types can be read
 * through FromSqlRaw.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using RENBEBEX.DAL.Results.Datums;
using RENBEBEX.DAL.Results.Objects;
using System.Data;
using System.Linq;
using Microsoft.Data.SqlClient;
using RENBEBEX.DAL.Results.Thresholds;
using RENBEBEX.DAL.Results.Importing;
using RENBEBEX.DAL.Results.ActionCentre;
using RENBEBEX.DAL.Enums;

namespace RENBEBEX.DAL
{
    public partial class DataDBContext : DbContext
    {
        //Stored Procedures
        public void usp_Data_Save(SqlParameter plDataID,
            int? plVariableID, int? plSamplePointID,
            int? dataSourceId, DateTime? pdtDate, string psText,
            double? pdValue, string psTag, int? plBatchID,
            bool pbChanged, string psComment,
            int? plSampleTypeID, UpdateUserId plUpdateUserID,
            double? pdLocationX, double? pdLocationY,
            double? pdLocationZ, DateTime? pdtEndDate,
            string psSampleRef, string psLabRef,
            double? pdLessThanMultiplier, int? pbUpdateIfDuplicate,
            bool? pbAutoValidation, DateTime? pdtAnalysis,
            double? pdDetectionLimit, string psTestMethod,
            double? pdUncertainty, string psDataQualifier,
            string psUDF1, string psUDF2,
            string psUDF3, string psUDF4,
            string psUDF5, int? plStatusID,
            string cultureCode, bool valueWasUpdated, bool onlyCommentWasUpdated  )
        {
            // Wraps each argument in a typed SqlParameter named after the procedure argument it
            // fills. plDataID arrives already built, so the caller controls its direction. The
            // caller reads the saved datum's ID from its Value after the call returns, which only
            // works if that parameter was marked as output beforehand.
            var plVariableParm = CreateSqlParameter("plVariableID", plVariableID, SqlDbType.Int);
            var plSamplePointParm = CreateSqlParameter("plSamplePointID", plSamplePointID, SqlDbType.Int);
            // The C# argument dataSourceId fills the procedure argument plSourceID. Placeholders
            // in the SQL text below are matched to these parameter names, not to the C# argument
            // names.
            var plSourceParm = CreateSqlParameter("plSourceID", dataSourceId, SqlDbType.Int);
            var pdtDateParm = CreateSqlParameter("pdtDate", pdtDate, SqlDbType.DateTime);
            var psTextParm = CreateSqlParameter("psText", psText, SqlDbType.NVarChar);
            var pdValueParm = CreateSqlParameter("pdValue", pdValue, SqlDbType.Float);
            var psTagParm = CreateSqlParameter("psTag", psTag, SqlDbType.NVarChar);
            var plBatchIDParm = CreateSqlParameter("plBatchID", plBatchID, SqlDbType.Int);
            var pbChangedParam = CreateSqlParameter("pbChanged", pbChanged, SqlDbType.Bit);
            var psCommentParam = CreateSqlParameter("psComment", psComment, SqlDbType.NVarChar);
            var plSampleTypeParam = CreateSqlParameter("plSampleTypeID", plSampleTypeID, SqlDbType.Int);
            // UpdateUserId is an enum, so it is sent as its underlying int value.
            var plUpdateUserIDParam = CreateSqlParameter("plUpdateUserID", (int)plUpdateUserID, SqlDbType.Int);
            var pdLocationXParam = CreateSqlParameter("pdLocationX", pdLocationX, SqlDbType.Float);
            var pdLocationYParam = CreateSqlParameter("pdLocationY", pdLocationY, SqlDbType.Float);
            var pdLocationZParam = CreateSqlParameter("pdLocationZ", pdLocationZ, SqlDbType.Float);
            var pdtEndDateParam = CreateSqlParameter("pdtEndDate", pdtEndDate, SqlDbType.DateTime);
            var psSampleRefParam = CreateSqlParameter("psSampleRef", psSampleRef, SqlDbType.NVarChar);
            var psLabRefParam = CreateSqlParameter("psLabRef", psLabRef, SqlDbType.NVarChar);
            var pdLessThanMultiplierParam = CreateSqlParameter("pdLessThanMultiplier", pdLessThanMultiplier, SqlDbType.Float);
            var pbUpdateIfDuplicateParam = CreateSqlParameter("pbUpdateIfDuplicate", pbUpdateIfDuplicate, SqlDbType.Int);
            var pbAutoValidationParam = CreateSqlParameter("pbAutoValidation", pbAutoValidation, SqlDbType.Bit);
            var pdtAnalysisParam = CreateSqlParameter("pdtAnalysis", pdtAnalysis, SqlDbType.DateTime);
            var pdDetectionLimitParam = CreateSqlParameter("pdDetectionLimit", pdDetectionLimit, SqlDbType.Float);
            var psTestMethodParam = CreateSqlParameter("psTestMethod", psTestMethod, SqlDbType.NVarChar);
            var pdUncertaintyParam = CreateSqlParameter("pdUncertainty", pdUncertainty, SqlDbType.Float);
            var psDataQualifierParam = CreateSqlParameter("psDataQualifier", psDataQualifier, SqlDbType.NVarChar);
            var psUDF1Param = CreateSqlParameter("psUDF1", psUDF1, SqlDbType.NVarChar);
            var psUDF2Param = CreateSqlParameter("psUDF2", psUDF2, SqlDbType.NVarChar);
            var psUDF3Param = CreateSqlParameter("psUDF3", psUDF3, SqlDbType.NVarChar);
            var psUDF4Param = CreateSqlParameter("psUDF4", psUDF4, SqlDbType.NVarChar);
            var psUDF5Param = CreateSqlParameter("psUDF5", psUDF5, SqlDbType.NVarChar);
            var psStatusIDParam = CreateSqlParameter("plStatusID", plStatusID, SqlDbType.Int);
            var cultureCodeParam = CreateSqlParameter("cultureCode", cultureCode, SqlDbType.NVarChar);            
            // valueWasUpdated is sent as pbUpdateTextValue. Renaming either side without the other
            // breaks the link between this flag and the procedure argument.
            var pbUpdateTextValueParam = CreateSqlParameter("pbUpdateTextValue", valueWasUpdated, SqlDbType.Bit);   
            var pbOnlyCommentWasUpdatedParam = CreateSqlParameter("pbOnlyCommentWasUpdated", onlyCommentWasUpdated, SqlDbType.Bit);                                        

            // The text is a procedure call without the EXEC keyword, which SQL Server accepts
            // because it is the first statement of the batch. Arguments bind to the procedure by
            // position, so the placeholder order must follow the procedure's declared argument
            // order, while each placeholder finds its SqlParameter by name. The out marker on
            // @plDataID is what lets the procedure write the datum ID back.
            Database.ExecuteSqlRaw("dbo.usp_Data_Save @plDataID out, @plVariableID, @plSamplePointID, @plSourceID, @pdtDate," +
                "@psText, @pdValue, @psTag, @plBatchID, @pbChanged, @psComment, @plSampleTypeID,@plUpdateUserID,@pdLocationX,@pdLocationY, @pdLocationZ, @pdtEndDate, @psSampleRef, @psLabRef," +
                "@pdLessThanMultiplier, @pbUpdateIfDuplicate, @pbAutoValidation, @pdtAnalysis, @pdDetectionLimit, @psTestMethod, @pdUncertainty, " +
                "@psDataQualifier, @psUDF1, @psUDF2, @psUDF3, @psUDF4, @psUDF5, @plStatusID, @cultureCode, @pbUpdateTextValue, @pbOnlyCommentWasUpdated",
                plDataID, plVariableParm, plSamplePointParm, plSourceParm, pdtDateParm, psTextParm, pdValueParm, psTagParm, plBatchIDParm,
                pbChangedParam, psCommentParam, plSampleTypeParam, plUpdateUserIDParam, pdLocationXParam, pdLocationYParam,
                pdLocationZParam, pdtEndDateParam, psSampleRefParam, psLabRefParam, pdLessThanMultiplierParam, pbUpdateIfDuplicateParam,
                pbAutoValidationParam, pdtAnalysisParam, pdDetectionLimitParam, psTestMethodParam, pdUncertaintyParam,
                psDataQualifierParam, psUDF1Param, psUDF2Param, psUDF3Param, psUDF4Param, psUDF5Param, psStatusIDParam, cultureCodeParam, pbUpdateTextValueParam, pbOnlyCommentWasUpdatedParam);
        }

        /// <summary>
        /// Lists the rows the procedure reports as duplicates of one datum, passing culture through
        /// for the procedure to use.
        /// </summary>
        public IEnumerable<DuplicateDatumResult> GetDataPointDuplicates(long dataPointId, string culture)
        {
            // Plain values given to FromSqlRaw become the positional parameters @p0 and @p1, so
            // dataPointId must stay first and culture second. ToList runs the query immediately.
            return DuplicateData.FromSqlRaw("dbo.usp_Data_ListDuplicates @p0, @p1", dataPointId, culture).ToList();
        }

        /// <summary>
        /// Applies one set of edits to many datums in a single procedure call and returns the
        /// procedure's bool result. Each field comes as a value plus a Modified flag, so a null
        /// value can be sent for a field while its flag says whether that field was edited at all.
        /// </summary>
        public bool SaveBulkEdits(
            IEnumerable<long> ids,
            int? samplePointId,
            bool samplePointModified,
            int? variableId,
            bool variableModified,
            int? dataSourceId,
            bool dataSourceModified,
            int? sampleTypeId,
            bool sampleTypeModified,
            string sampleReference,
            bool sampleReferenceModified,
            string labReference,
            bool labReferenceModified,
            DateTime? sampleDate,
            bool sampleDateModified,
            string comment,
            bool commentModified,
            DateTime? analysisDate,
            bool analysisDateModified,
            double? uncertainty,
            bool uncertaintyModified,
            double? detectionLimit,
            bool detectionLimitModified,
            string testMethod,
            bool testMethodModified,
            string dataQualifier,
            bool dataQualifierModified,
            double? xLocation,
            bool xLocationModified,
            double? yLocation,
            bool yLocationModified,
            double? zLocation,
            bool zLocationModified,
            string udf1,
            bool udf1Modified,
            string udf2,
            bool udf2Modified,
            string udf3,
            bool udf3Modified,
            string udf4,
            bool udf4Modified,
            string udf5,
            bool udf5Modified,
            int? status,
            bool statusModified,
            UpdateUserId updateUserId
            )
        {
            // Forty-six values fill @p0 to @p45 by position: the ID list, then 22 value-and-flag
            // pairs, then the user ID. Adding a field means inserting two placeholders and two
            // values at the same point in both lists. The IDs travel as one comma-joined string,
            // so ids {12, 40, 7} arrive as "12,40,7", and an empty sequence arrives as an empty
            // string. The procedure must return at least one row, because FirstOrDefault gives
            // null on an empty result and reading Value from null throws.
            return Bools.FromSqlRaw("dbo.usp_Data_SaveMultiple @p0,@p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16,@p17, @p18, @p19, @p20, @p21, @p22, @p23, @p24, @p25, @p26, @p27, @p28, @p29, @p30, @p31, @p32,@p33, @p34, @p35, @p36, @p37, @p38, @p39, @p40, @p41, @p42, @p43, @p44, @p45",
                string.Join(",", ids),
                samplePointId, samplePointModified,
                variableId, variableModified,
                dataSourceId, dataSourceModified,
                sampleTypeId, sampleTypeModified,
                sampleReference, sampleReferenceModified,
                labReference, labReferenceModified,
                sampleDate, sampleDateModified,
                comment, commentModified,
                analysisDate, analysisDateModified,
                uncertainty, uncertaintyModified,
                detectionLimit, detectionLimitModified,
                testMethod, testMethodModified,
                dataQualifier, dataQualifierModified,
                xLocation, xLocationModified,
                yLocation, yLocationModified,
                zLocation, zLocationModified,
                udf1, udf1Modified,
                udf2, udf2Modified,
                udf3, udf3Modified,
                udf4, udf4Modified,
                udf5, udf5Modified,
                status, statusModified,
                (int)updateUserId
                ).ToList().FirstOrDefault().Value;
        }

        /// <summary>
        /// Registers each stored-procedure result type used for datums as keyless, which lets
        /// FromSqlRaw materialise rows that have no primary key. Keyless types are never
        /// change-tracked and cannot be saved back through SaveChanges.
        /// </summary>
        private void BuildDatumsModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<CheckPendingDataResult>()
                .HasNoKey();

            modelBuilder.Entity<DataStatusResult>()
                .HasNoKey();

            modelBuilder.Entity<sproc_WEB_LoadData_Result>()
                .HasNoKey();

            modelBuilder.Entity<sproc_WEB_LoadDataHistory_Result>()
                .HasNoKey();

            modelBuilder.Entity<BreachListPagedResult>()
                .HasNoKey();

            modelBuilder.Entity<usp_Data_GetBreachDetailsResult>()
                .HasNoKey();

            modelBuilder.Entity<usp_Data_ListBreachesForCalendar_Result>()
                .HasNoKey();

            modelBuilder.Entity<usp_Data_ListBreachesForCalendarAggregated_Result>()
                .HasNoKey();

            modelBuilder.Entity<usp_Data_ListBreachesPaged>()
                .HasNoKey();

            modelBuilder.Entity<usp_Data_ListWithCoordinates_Result>()
                .HasNoKey();

            modelBuilder.Entity<VariableValidationRulesResult>()
              .HasNoKey();

            // DuplicateDatumResult is the row type GetDataPointDuplicates reads, so it must stay
            // registered here with the other result types.
            modelBuilder.Entity<DuplicateDatumResult>()
          .HasNoKey();
        }
    }
}
