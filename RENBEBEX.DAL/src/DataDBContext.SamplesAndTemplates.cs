/*
 * Runs the sample, sample point and sample template stored procedures through the shared EF Core
 * context. The Build methods register each procedure's result shape as a keyless entity so that
 * the matching DbSets can be queried with FromSqlRaw. Read methods run a procedure and materialise
 * its rows. Write methods call ExecuteSqlRaw, and the save methods read an ID back from an in/out
 * parameter. Plain argument values bind in order as @p0, @p1 and so on, while the save methods
 * build named parameters so that an output direction can be set.
 */
using RENBEBEX.DAL.Entities.Samples;
using RENBEBEX.DAL.Entities.SampleTemplates;
using RENBEBEX.DAL.Enums;
using RENBEBEX.DAL.Results.Objects;
using RENBEBEX.DAL.Results.SamplePointGroups;
using RENBEBEX.DAL.Results.SamplePoints;
using RENBEBEX.DAL.Results.SamplePointTypes;
using RENBEBEX.DAL.Results.SampleReferences;
using RENBEBEX.DAL.Results.Samples;
using RENBEBEX.DAL.Results.SampleTemplates;
using Microsoft.EntityFrameworkCore;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace RENBEBEX.DAL
{
    public partial class DataDBContext : DbContext
    {
        // === BUILD: SamplePoints ===
        private void BuildSamplePointsModel(ModelBuilder modelBuilder)
        {
            // These result types mirror the columns a procedure returns and have no primary key,
            // so HasNoKey marks them keyless: EF Core then only reads them through queries and
            // never tracks, updates or inserts them.
            modelBuilder.Entity<CheckSamplePointNameResult>().HasNoKey();
            modelBuilder.Entity<DeletedSamplePointGroupResult>().HasNoKey();
            modelBuilder.Entity<DeletedSamplePointResult>().HasNoKey();
            modelBuilder.Entity<GetConstructionResult>().HasNoKey();
            modelBuilder.Entity<GetFillResult>().HasNoKey();
            modelBuilder.Entity<GetLithologyResult>().HasNoKey();
            modelBuilder.Entity<GetSamplePointListResult>().HasNoKey();
            modelBuilder.Entity<GetSamplePointResult>().HasNoKey();
            modelBuilder.Entity<GetSamplePointWithStatusResult>().HasNoKey();
            modelBuilder.Entity<GetSamplePointGroupWithStatusResult>().HasNoKey();
            modelBuilder.Entity<SamplePointGroupListResult>().HasNoKey();
            modelBuilder.Entity<SamplePointGroupResult>().HasNoKey();
            modelBuilder.Entity<sp_ListSamplePointFast_Result>().HasNoKey();
            modelBuilder.Entity<SamplePointTypeResult>().HasNoKey();
            modelBuilder.Entity<usp_Lists_GroupSamplePoints_Result>().HasNoKey();
            modelBuilder.Entity<usp_Lists_GroupsForUser_Result>().HasNoKey();
            modelBuilder.Entity<usp_Lists_SamplePointsForUser_Result>().HasNoKey();
            modelBuilder.Entity<usp_SamplePoint_ListSelected_Result>().HasNoKey();
            modelBuilder.Entity<usp_SamplePoint_VariableSummary_Result>().HasNoKey();
        }

        // === SET: Samples ===

        public DbSet<SampleBarcodeResult> SampleBarcodes { get; set; }
        /// <summary>
        /// Sample is an entry point for procedure output only, while Samples uses the Sample entity
        /// type rather than a result type.
        /// </summary>
        public DbSet<SampleResult> Sample { get; set; }
        public DbSet<SampleRefResult> SampleRefResults { get; set; }
        public DbSet<Sample> Samples { get; set; }
        public DbSet<GenerateNextSampleRefResult> GenerateNextSampleRefResult { get; set; }

        // === FUNCTIONS: Samples ===

        public SampleResult GetSample(int sampleId)
        {
            // ToList runs the procedure exactly as written before FirstOrDefault is applied in
            // memory. Composing FirstOrDefault directly onto a stored-procedure call would make EF
            // Core wrap the EXEC in a subquery, which SQL Server rejects. An unknown ID gives
            // null.
            return this.Sample.FromSqlRaw("dbo.usp_Sample_Load @p0", sampleId).ToList().FirstOrDefault();
        }

        public SampleResult GetSampleBySampleReference(string sampleReference)
        {
            // Follows the same pattern as GetSample, so a reference that matches no row returns
            // null rather than throwing.
            return this.Sample.FromSqlRaw("dbo.usp_Sample_LoadBySampleRef @p0", sampleReference).ToList().FirstOrDefault();
        }

        public IEnumerable<ListAssociationsResult> GetSampleAssociations(int sampleId)
        {
            return this.ListAssociations
                .FromSqlRaw("dbo.usp_Sample_ListAssociations @p0", sampleId)
                .ToList();
        }

        public IEnumerable<SampleRefResult> GetSampleByPartialSampleReference(string searchString, int maxResults)
        {
            // searchString binds to @p0 and maxResults to @p1. How the limit and the partial match
            // are applied is left to the procedure.
            return this.SampleRefResults.FromSqlRaw("dbo.usp_Sample_ListBySampleRef @p0, @p1", searchString, maxResults).ToList();
        }

        public void ResyncSampleWithData(int sampleId, long dataId, long importDataId)
        {
            // The three IDs bind in the order they are passed. The affected-row count that
            // ExecuteSqlRaw returns is discarded.
            this.Database.ExecuteSqlRaw("dbo.usp_Sample_ResyncWithData @p0, @p1, @p2", sampleId, dataId, importDataId);
        }

        public int CheckCreateSample(string sampleReference, UpdateUserId userId)
        {
            // The ID parameter starts empty and is marked InputOutput so the procedure can write
            // the sample reference ID into it. The cast on the return line throws
            // InvalidCastException if the procedure leaves it as DBNull.
            var sampleRefIdParam = CreateSqlParameter("plSampleRefID", null, SqlDbType.Int);
            sampleRefIdParam.Direction = ParameterDirection.InputOutput;

            var sampleRefParam = CreateSqlParameter("psSampleRef", sampleReference, SqlDbType.NVarChar);
            var updateUserIdParam = CreateSqlParameter("plUpdateUserID", (int)userId, SqlDbType.NVarChar);

            // The OUT keyword in the command text is needed as well as the parameter direction, or
            // SQL Server does not send the value back. The placeholders are positional, so their
            // order must match the procedure's own parameter list.
            this.Database.ExecuteSqlRaw("dbo.usp_Sample_CheckSampleRef @psSampleRef, @plSampleRefID OUT, @plUpdateUserID", sampleRefParam, sampleRefIdParam, updateUserIdParam);
            return (int)sampleRefIdParam.Value;
        }

        public void DeleteSample(int sampleId, UpdateUserId userId)
        {
            // The user ID enum is cast to int so it binds as a plain integer @p1.
            this.Database.ExecuteSqlRaw("dbo.usp_Sample_Delete @p0, @p1", sampleId, (int)userId);
        }

        public string GenerateSampleReference()
        {
            // The procedure takes no arguments, and its sNewSampleRef column from the first row is
            // the reference returned.
            var result = this.GenerateNextSampleRefResult.FromSqlRaw("dbo.usp_Sample_GenerateNextSampleRef").ToList().First();
            return result != null ? result.sNewSampleRef : string.Empty;
        }

        public int SaveSample(int? sampleId, string sampleReference, DateTime? sampleTakenOn, string comment, DateTime? analysedOn, int? dataSourceId, int? samplePointId, string internalComment, int? sampleTypeId, DateTime? sampleReceivedOn, bool hasBeenReported, UpdateUserId updateUserId, string udf1, string udf2, string udf3, string udf4, string udf5)
        {
            // sampleId may be null and is sent through the same in/out parameter. The caller gets
            // back whatever ID the procedure leaves in it, and the cast throws if that is DBNull.
            var sampleIdParam = CreateSqlParameter("plSampleID", sampleId, SqlDbType.Int);
            sampleIdParam.Direction = ParameterDirection.InputOutput;
            var sampleRefParam = CreateSqlParameter("psSampleRef", sampleReference, SqlDbType.NVarChar);
            var sampleTakenOnParam = CreateSqlParameter("pdtSampleTaken", sampleTakenOn, SqlDbType.DateTime);
            var commentParam = CreateSqlParameter("psComment", comment, SqlDbType.NVarChar);
            var analysedOnParam = CreateSqlParameter("pdtAnalysis", analysedOn, SqlDbType.DateTime);
            var dataSourceIdParam = CreateSqlParameter("plSourceID", dataSourceId, SqlDbType.Int);
            var samplePointIdParam = CreateSqlParameter("plSamplePointID", samplePointId, SqlDbType.Int);
            var internalCommentParam = CreateSqlParameter("psInternalComment", internalComment, SqlDbType.NVarChar);
            var sampleTypeIdParam = CreateSqlParameter("plSampleTypeID", sampleTypeId, SqlDbType.Int);
            var sampleReceivedOnParam = CreateSqlParameter("pdtSampleReceived", sampleReceivedOn, SqlDbType.DateTime);
            var hasBeenReportedParam = CreateSqlParameter("pbReported", hasBeenReported, SqlDbType.Bit);
            var updateUserIdParam = CreateSqlParameter("plUpdateUserID", (int)updateUserId, SqlDbType.Int);
            var udf1Param = CreateSqlParameter("psUDF1", udf1, SqlDbType.NVarChar);
            var udf2Param = CreateSqlParameter("psUDF2", udf2, SqlDbType.NVarChar);
            var udf3Param = CreateSqlParameter("psUDF3", udf3, SqlDbType.NVarChar);
            var udf4Param = CreateSqlParameter("psUDF4", udf4, SqlDbType.NVarChar);
            var udf5Param = CreateSqlParameter("psUDF5", udf5, SqlDbType.NVarChar);
            // The seventeen placeholders are listed by position after the procedure name, so
            // adding or reordering a procedure parameter means changing this text in step. The
            // SqlParameter objects themselves are matched to placeholders by name.
            this.Database.ExecuteSqlRaw("dbo.usp_Sample_Save @plSampleID OUT, @psSampleRef, @pdtSampleTaken,@psComment,@pdtAnalysis,@plSourceID,@plSamplePointID,@psInternalComment,@plSampleTypeID,@pdtSampleReceived,@pbReported,@plUpdateUserID,@psUDF1,@psUDF2,@psUDF3,@psUDF4,@psUDF5", sampleIdParam, sampleRefParam, sampleTakenOnParam, commentParam, analysedOnParam, dataSourceIdParam, samplePointIdParam, internalCommentParam, sampleTypeIdParam, sampleReceivedOnParam, hasBeenReportedParam, updateUserIdParam, udf1Param, udf2Param, udf3Param, udf4Param, udf5Param);
            return (int)sampleIdParam.Value;
        }

        public IEnumerable<SampleBarcodeResult> GetSampleBarcodes(int sampleId)
        {
            // No ToList here: the query runs only when the caller enumerates it and runs again on
            // each enumeration. The context must still be alive at that point.
            return this.SampleBarcodes.FromSqlRaw("dbo.usp_Sample_Barcode_List @p0", sampleId);
        }

        public void RemoveSampleBarcode(int sampleBarcodeId)
        {
            this.Database.ExecuteSqlRaw("dbo.usp_Sample_Barcode_Remove @p0", sampleBarcodeId);
        }

        public void AddSampleBarcode(string sampleReference, string barcode)
        {
            // The barcode is attached by sample reference, not by sample ID, with the reference at
            // @p0 and the barcode at @p1.
            this.Database.ExecuteSqlRaw("dbo.usp_Sample_Barcode_Add @p0, @p1", sampleReference, barcode);
        }

        // === BUILD: Samples ===
        private void BuildSamplesModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<SampleResult>().HasNoKey();
            modelBuilder.Entity<SampleRefResult>().HasNoKey();
            modelBuilder.Entity<SampleBarcodeResult>().HasNoKey();
            // These four types back the Sample, SampleRefResults, SampleBarcodes and
            // GenerateNextSampleRefResult sets queried by the sample methods above.
            modelBuilder.Entity<GenerateNextSampleRefResult>().HasNoKey();
        }

        // === SET: SampleTemplates ===
        public DbSet<ContainerTypeResult> ContainerType { get; set; }
        public DbSet<SampleTemplateFolderResult> SampleTemplateFolder { get; set; }
        public DbSet<SampleTemplateResult> SampleTemplate { get; set; }
        public DbSet<SampleTemplateContainerResult> SampleTemplateContainer { get; set; }
        public DbSet<SampleTemplateCostHistoryResult> SampleTemplateCostHistory { get; set; }
        public DbSet<SampleTemplateVariableResult> SampleTemplateVariable { get; set; }
        public DbSet<SampleTemplateVariableSuiteResult> SampleTemplateVariableSuite { get; set; }
        public DbSet<PreservativeResult> Preservative { get; set; }
        /// <summary>
        /// The entity types are fully qualified because, inside this class, names such as
        /// SampleTemplateContainer and SampleTemplate resolve to the DbSet properties declared
        /// above rather than to the types.
        /// </summary>
        public DbSet<RENBEBEX.DAL.Entities.SampleTemplates.SampleTemplateContainer> SampleTemplateContainers { get; set; }
        public DbSet<RENBEBEX.DAL.Entities.SampleTemplates.SampleTemplateCostHistory> SampleTemplateCostHistories { get; set; }
        public DbSet<RENBEBEX.DAL.Entities.SampleTemplates.SampleTemplateFolder> SampleTemplateFolders { get; set; }
        public DbSet<RENBEBEX.DAL.Entities.SampleTemplates.SampleTemplate> SampleTemplates { get; set; }
        public DbSet<RENBEBEX.DAL.Entities.SampleTemplates.SampleTemplateVariable> SampleTemplateVariables { get; set; }
        public DbSet<EQuoteResult> EQuotes { get; set; }
        public DbSet<EQuoteLogResult> EQuoteLogs { get; set; }
        public DbSet<tblPreservative> tblPreservatives { get; set; }

        // === FUNCTIONS: SampleTemplates ===

        public IEnumerable<ContainerTypeResult> GetContainerTypes()
        {
            return this.ContainerType.FromSqlRaw("dbo.usp_DetCode_ListContainerType").ToList();
        }

        public IEnumerable<EQuoteResult> GetEQuotes()
        {
            return this.EQuotes.FromSqlRaw("dbo.usp_EQuote_List").ToList();
        }

        public EQuoteResult GetEQuote(int id)
        {
            // An ID with no matching row yields null.
            return this.EQuotes.FromSqlRaw("dbo.usp_EQuote_Load @p0", id).ToList().FirstOrDefault();
        }

        public int SaveEQuote(int id, UpdateUserId updateUserId, int embeddedFileId, int importStatus, int? dataSourceId)
        {
            // The quote ID goes in and comes back through the same parameter, and that value is
            // what the method returns. importStatus is sent as TinyInt, so it must fit in the
            // range 0 to 255.
            var idParam = CreateSqlParameter("@plEQuoteID", id, SqlDbType.Int);
            idParam.Direction = ParameterDirection.InputOutput;
            var updateUserIdParam = CreateSqlParameter("@plUpdateUserID", (int)updateUserId, SqlDbType.Int);
            var embeddedFileIdParam = CreateSqlParameter("@plEmbeddedFileID", embeddedFileId, SqlDbType.Int);
            var importStatusParam = CreateSqlParameter("@pyEQuoteStatus", importStatus, SqlDbType.TinyInt);
            var dataSourceIdParam = CreateSqlParameter("@plSourceID", dataSourceId, SqlDbType.Int);

            this.Database.ExecuteSqlRaw("dbo.usp_EQuote_Save @plEQuoteID OUT, @plUpdateUserID, @plEmbeddedFileID, @pyEQuoteStatus, @plSourceID", idParam, updateUserIdParam, embeddedFileIdParam, importStatusParam, dataSourceIdParam);
            return (int)idParam.Value;
        }

        public string ImportEQuote(UpdateUserId updateUserId, int id, bool dryRun)
        {
            // The argument order differs from the method signature: id goes to @p0, the user to
            // @p1 and the negated dryRun flag to @p2. For example, dryRun = true sends false. Each
            // row's sLog is joined with Environment.NewLine, so rows "A" and "B" become "A", a
            // newline, then "B", and no rows give an empty string.
            return string.Join(Environment.NewLine, this.EQuoteLogs.FromSqlRaw("dbo.usp_EQuote_Process @p0, @p1, @p2", id, (int)updateUserId, !dryRun).ToList().Select(x => x.sLog));
        }

        public ContainerTypeResult GetContainerTypeByName(string name, string label, string volume)
        {
            // Name, label and volume bind to @p0 to @p2 in that order. The first matching row is
            // returned, or null if there is none.
            return ContainerType.FromSqlRaw("dbo.usp_ContainerType_LoadByName @p0, @p1, @p2", name, label, volume).ToList().FirstOrDefault();
        }

        public SampleTemplateResult GetSampleTemplate(int sampleTemplateId)
        {
            // Unlike GetSampleTemplateFolder, an unknown ID returns null here instead of throwing.
            return this.SampleTemplate.FromSqlRaw("dbo.usp_DetCode_Load @p0", sampleTemplateId).ToList().FirstOrDefault();
        }

        public IEnumerable<SampleTemplateResult> GetSampleTemplates()
        {
            return this.SampleTemplate.FromSqlRaw("dbo.usp_DetCode_List").ToList();
        }

        public IEnumerable<RENBEBEX.DAL.Results.SampleTemplates.SampleTemplateResult> GetSampleTemplatesForFolder(int folderId)
        {
            // The folder's templates are read into the same SampleTemplate result set as the other
            // template queries.
            return this.SampleTemplate.FromSqlRaw("dbo.usp_SampleTemplateFolder_ListSampleTemplates @p0", folderId).ToList();
        }

        public IEnumerable<PreservativeResult> GetPreservatives()
        {
            // The fixed 0 is part of the command text itself, so no parameter is bound.
            return this.Preservative.FromSqlRaw("dbo.usp_DetCode_ListPreservatives 0").ToList();
        }

        public IEnumerable<RENBEBEX.DAL.Results.Objects.ListAssociationsResult> GetSampleTemplateAssociations(int sampleTemplateId)
        {
            // This uses the same ListAssociations set as GetSampleAssociations, but calls the
            // template version of the procedure.
            return this.ListAssociations
                .FromSqlRaw("usp_DetCode_ListAssociations @p0", sampleTemplateId)
                .ToList();
        }

        public IEnumerable<SampleTemplateContainerResult> GetSampleTemplateContainers(int sampleTemplateId)
        {
            return SampleTemplateContainer.FromSqlRaw("dbo.usp_DetCode_ListContainers @p0", sampleTemplateId).ToList();
        }

        public IEnumerable<SampleTemplateCostHistoryResult> GetSampleTemplateCostHistory(int sampleTemplateId)
        {
            return this.SampleTemplateCostHistory.FromSqlRaw("dbo.usp_DetCode_ListCostHistory @p0", sampleTemplateId).ToList();
        }

        public SampleTemplateFolderResult GetSampleTemplateFolder(int folderId)
        {
            // First throws InvalidOperationException when the procedure returns no row for
            // folderId, so callers must pass an existing folder ID.
            return this.SampleTemplateFolder.FromSqlRaw("dbo.usp_SampleTemplateFolder_Load @p0", folderId).ToList().First();
        }

        public IEnumerable<SampleTemplateFolderResult> GetSampleTemplateFolders()
        {
            return this.SampleTemplateFolder.FromSqlRaw("dbo.usp_SampleTemplateFolder_List").ToList();
        }

        public IEnumerable<SampleTemplateVariableResult> GetSampleTemplateVariables(int sampleTemplateId, bool orderByLongName)
        {
            // orderByLongName is sent as the second parameter, and the procedure decides the row
            // order from it.
            return this.SampleTemplateVariable.FromSqlRaw("dbo.usp_DetCode_ListVariable @p0, @p1", sampleTemplateId, orderByLongName).ToList();
        }

        public IEnumerable<SampleTemplateVariableSuiteResult> GetSampleTemplateVariableSuites(int sampleTemplateId)
        {
            return this.SampleTemplateVariableSuite.FromSqlRaw("dbo.usp_DetCode_ListSuite @p0", sampleTemplateId).ToList();
        }

        public void AddSampleTemplateContainer(int sampleTemplateId, int containerTypeId, int preservativeId, int quantity)
        {
            // The four integers bind to @p0 to @p3 in the same order as the method's parameters.
            this.Database.ExecuteSqlRaw("dbo.usp_DetCode_AddContainer @p0, @p1, @p2, @p3", sampleTemplateId, containerTypeId, preservativeId, quantity);
        }

        public void AddSampleTemplateCostHistory(int sampleTemplateId, DateTime date, double cost)
        {
            // The values are passed in the reverse of the method's parameter order. For example, a
            // call with template 5, a date and a cost of 12.5 sends @p0 = 12.5, @p1 = the date and
            // @p2 = 5, which is the order the procedure receives them in.
            this.Database.ExecuteSqlRaw("dbo.usp_DetCode_AddCost @p0, @p1, @p2", cost, date, sampleTemplateId);
        }
    }
}
