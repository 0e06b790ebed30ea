/*
 * Reads and writes map areas, picture layers and monitoring-schedule data by calling stored
 * procedures through the shared EF Core context. Reads run a procedure with FromSqlRaw on a DbSet
 * whose type matches the procedure's result columns, then call ToList so the procedure runs at
 * once. Writes call Database.ExecuteSqlRaw and return nothing, except the image upload, which
 * reads the new id back from an output parameter. Arguments are passed either positionally as @p0,
 * @p1 and so on, or as named SqlParameter objects built by CreateSqlParameter. BuildMappingModel
 * configures the result types and the picture-layer relationship on a ModelBuilder.
 */
using RENBEBEX.DAL.Entities.Mapping;
using RENBEBEX.DAL.Entities.MonitoringSchedules;
using RENBEBEX.DAL.Enums;
using RENBEBEX.DAL.Results.Datums;
using RENBEBEX.DAL.Results.MonitoringSchedules;
using RENBEBEX.DAL.Results.Objects;
using RENBEBEX.DAL.Results.Options;
using RENBEBEX.DAL.Results.Documents;
using RENBEBEX.DAL.Results.Mapping;
using RENBEBEX.DAL.Results.Selections;
using RENBEBEX.DAL.Results.Sites;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using System.Data;


namespace RENBEBEX.DAL;

public partial class DataDBContext : DbContext
{




    /// <summary>
    /// Holds a result set of ids. The first AddSelectionImage overload reads the Id of its first
    /// row.
    /// </summary>
    public DbSet<IdResult> Ids { get; set; }

    /// <summary>
    /// Holds the option rows returned by usp_PictureLayer_NotUsed in GetSelectionImagesNotUsed.
    /// </summary>
    public DbSet<ObjectOptionResult> OptionResults { get; set; }

    public DbSet<OptionsResult> Options { get; set; }


    /// <summary>
    /// Lists map areas for a selection. A SqlParameter is bound by its name, so the name given to
    /// CreateSqlParameter has to match the placeholder in the command text.
    /// </summary>
    public IEnumerable<usp_MapArea_Selection_Result> usp_MapArea_InSelection(int selectionId)
    {
        SqlParameter piSelectionID = CreateSqlParameter("plSelectionId", selectionId, SqlDbType.Int);

        return MapAreaSelection.FromSqlRaw("dbo.usp_MapArea_InSelection @plSelectionID", piSelectionID).ToList();
    }

    /// <summary>
    /// Returns the matching map area, or null when the procedure returns no row.
    /// </summary>
    public usp_MapArea_Selection_Result usp_MapArea_ById(int areaId)
    {
        SqlParameter piAreaId = CreateSqlParameter("plAreaId", areaId, SqlDbType.Int);

        // ToList runs the procedure before FirstOrDefault is applied. EF Core cannot compose
        // further query operators over an EXEC statement, so calling FirstOrDefault directly on
        // the query would fail.
        return MapAreaSelection.FromSqlRaw("dbo.usp_MapArea_ById @plAreaId", piAreaId).ToList().FirstOrDefault();
    }

    public tblMapArea GetMapAreaByName(string name)
    {
        return tblMapAreas.FromSqlRaw("dbo.usp_MapArea_LoadByName @p0", name).ToList().FirstOrDefault();
    }

    /// <summary>
    /// Links an existing image to a selection and returns the Id from the first row the procedure
    /// returns. First() throws InvalidOperationException if the procedure returns no rows.
    /// </summary>
    public int AddSelectionImage(int selectionId, int imageId)
    {
        return Ids.FromSqlRaw("dbo.usp_PictureLayer_AddToSelection @p0, @p1", selectionId, imageId).ToList().First().Id;
    }

    /// <summary>
    /// Uploads a new picture layer for a selection, with its corner coordinates, size, display name
    /// and file bytes, and returns the id the procedure assigns.
    /// </summary>
    public int AddSelectionImage(
        int selectionId,
        string fileName,
        double xBottomLeft,
        double yBottomLeft,
        double xTopRight,
        double yTopRight,
        double width,
        double height,
        UpdateUserId userId, string displayName, byte[] file)
    {

        // ImageId is sent as 0 and marked InputOutput so the procedure can write the new image id
        // into it. The OUT keyword after @ImageId in the command text is also required, or the
        // value is not copied back.
        SqlParameter photoParameter = CreateSqlParameter("ImageId", 0, SqlDbType.Int);
        photoParameter.Direction = ParameterDirection.InputOutput;
        SqlParameter playerParameter = CreateSqlParameter("SelectionId", selectionId, SqlDbType.Int);
        SqlParameter fileNameParameter = CreateSqlParameter("FileName", fileName, SqlDbType.NVarChar);
        SqlParameter xBottomLeftParameter = CreateSqlParameter("XBottomLeft", xBottomLeft, SqlDbType.Float);
        SqlParameter yBottomLeftParameter = CreateSqlParameter("YBottomLeft", yBottomLeft, SqlDbType.Float);
        SqlParameter xTopRightParameter = CreateSqlParameter("XTopRight", xTopRight, SqlDbType.Float);
        SqlParameter yTopRightParameter = CreateSqlParameter("YTopRight", yTopRight, SqlDbType.Float);
        SqlParameter widthParameter = CreateSqlParameter("Width", width, SqlDbType.Float);
        SqlParameter heightParameter = CreateSqlParameter("Height", height, SqlDbType.Float);
        // UpdateUserId is an enum, so it is cast to its int value to fill an Int parameter.
        SqlParameter userIdParameter = CreateSqlParameter("UserId", (int)userId, SqlDbType.Int);
        SqlParameter displayNameParameter = CreateSqlParameter("DisplayName", displayName, SqlDbType.NVarChar);
        // The raw file bytes go to the procedure as a VarBinary parameter.
        SqlParameter fileParameter = CreateSqlParameter("File", file, SqlDbType.VarBinary);

        // Each placeholder is bound to the SqlParameter with the same name. The order in the text
        // must still follow the procedure's parameter order, because the arguments after the
        // procedure name are positional.
        this.Database.ExecuteSqlRaw("dbo.usp_PictureLayer_Add @ImageId OUT, @SelectionId, @FileName, @XBottomLeft, @YBottomLeft, @XTopRight, @YTopRight, @Width, @Height, @UserId, @DisplayName, @File",
            photoParameter, playerParameter, fileNameParameter, xBottomLeftParameter, yBottomLeftParameter, xTopRightParameter, yTopRightParameter, widthParameter, heightParameter, userIdParameter, displayNameParameter, fileParameter);
        // The output value can only be read after ExecuteSqlRaw has returned. If the procedure
        // leaves it NULL, Value is DBNull and the int cast throws InvalidCastException.
        return (int)photoParameter.Value;
    }

    public void UpdateSelectionImage(
        int selectionId,
        int imageId,
        double xBottomLeft,
        double yBottomLeft,
        double xTopRight,
        double yTopRight,
        double opacity,
        bool visible,
        UpdateUserId userId)
    {

        // ExecuteSqlRaw returns an affected-row count, which is discarded here. Callers get no
        // signal if no row matched.
        this.Database.ExecuteSqlRaw("dbo.usp_PictureLayer_Save @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8",
            selectionId, imageId, xBottomLeft, yBottomLeft, xTopRight, yTopRight, opacity, visible, (int)userId);
    }

    public void DeleteSelectionImage(
        int selectionId,
        int imageId)
    {

        this.Database.ExecuteSqlRaw("dbo.usp_PictureLayer_Delete @p0, @p1",
            selectionId, imageId);
    }

    /// <summary>
    /// Returns, as option rows, the images that usp_PictureLayer_NotUsed reports for the selection.
    /// </summary>
    public IEnumerable<ObjectOptionResult> GetSelectionImagesNotUsed(int selectionId)
    {
        return OptionResults.FromSqlRaw("dbo.usp_PictureLayer_NotUsed @p0", selectionId).ToList();
    }

    /// <summary>
    /// Returns one picture layer of the selection, or null when the pair does not match. ToList
    /// runs the procedure before the row is picked, for the same reason as in usp_MapArea_ById.
    /// </summary>
    public MapImageResult GetSelectionImage(int selectionId, int imageId)
    {
        return MapImages.FromSqlRaw("dbo.usp_PictureLayer_Load @p0, @p1", selectionId, imageId).ToList().FirstOrDefault();
    }

    /// <summary>
    /// Returns every picture layer the procedure lists for the selection. The result is an empty
    /// list when there are none.
    /// </summary>
    public IEnumerable<MapImageResult> GetSelectionImages(int selectionId)
    {
        return MapImages.FromSqlRaw("dbo.usp_PictureLayer_List @p0", selectionId).ToList();
    }

    /// <summary>
    /// Marks the procedure result types as keyless so EF does not look for a primary key on them,
    /// and sets up the picture layer to selection-link relationship.
    /// </summary>
    private void BuildMappingModel(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<MapImageResult>().HasNoKey();
        modelBuilder.Entity<usp_MapArea_Selection_Result>().HasNoKey();
        // With DeleteBehavior.NoAction, deleting a tblPictureLayer row does not cascade to its
        // tblPictureLayerSelections rows. The database rejects the delete while link rows still
        // reference the layer through lPictureLayerID, so those rows must be removed first.
        modelBuilder.Entity<tblPictureLayer>()
            .HasMany(e => e.tblPictureLayerSelections)
            .WithOne(e => e.tblPictureLayer)
            .OnDelete(DeleteBehavior.NoAction)
            .HasForeignKey(e => e.lPictureLayerID);
    }

    /// <summary>
    /// Each DbSet from here down receives the rows of a monitoring-schedule or visit-record stored
    /// procedure through FromSqlRaw. The property's type fixes which columns EF expects in the
    /// result.
    /// </summary>
    public DbSet<HierarchicalAlertRecipientResult> HierarchicalAlertRecipient { get; set; }
    public DbSet<HierarchicalItemResult> HierarchicalItem { get; set; }
    public DbSet<HierarchicalSamplePointResult> HierarchicalSamplePoint { get; set; }
    public DbSet<HierarchicalSampleTemplateResult> HierarchicalSampleTemplate { get; set; }
    public DbSet<MonitoringScheduleSampleTemplateExclusionResult> MonitoringScheduleSampleTemplateExclusion { get; set; }
    public DbSet<MonitoringScheduleSampleTemplateInclusionResult> MonitoringScheduleSampleTemplateInclusion { get; set; }
    public DbSet<MonitoringScheduleAlertAttachmentResult> MonitoringScheduleAlertAttachment { get; set; }
    public DbSet<VisitRecordMonitoringWindowResult> VisitRecordMonitoringWindow { get; set; }
    public DbSet<MonitoringScheduleResult> MonitoringSchedule { get; set; }
    public DbSet<ParentMonitoringScheduleResult> ParentMonitoringSchedule { get; set; }
    public DbSet<MonitoringScheduleHierarchyResult> MonitoringScheduleHierarchy { get; set; }
    public DbSet<HierarchicalAlertAttachmentResult> HierarchicalAlertAttachment { get; set; }
    public DbSet<MonitoringScheduleAlertRecipientResult> MonitoringScheduleAlertRecipient { get; set; }
    public DbSet<MonitoringScheduleModeResult> MonitoringScheduleMode { get; set; }
    public DbSet<MonitoringScheduleForFolderResult> MonitoringScheduleForFolder { get; set; }
    public DbSet<MonitoringScheduleSamplePointGroupResult> MonitoringScheduleSamplePointGroup { get; set; }
    public DbSet<MonitoringScheduleSamplePointResult> MonitoringScheduleSamplePoint { get; set; }
    public DbSet<MonitoringScheduleSamplePointStatusResult> MonitoringScheduleSamplePointStatus { get; set; }
    public DbSet<MonitoringScheduleSampleTemplateResult> MonitoringScheduleSampleTemplate { get; set; }
    public DbSet<MonitoringScheduleSampleTemplateUnselectedResult> MonitoringScheduleSampleTemplateUnselected { get; set; }
    public DbSet<MonitoringScheduleSampleTypeResult> MonitoringScheduleSampleType { get; set; }
    public DbSet<MonitoringScheduleSampleTypeUnselectedResult> MonitoringScheduleSampleTypeUnselected { get; set; }
    public DbSet<MonitoringScheduleVariableResult> MonitoringScheduleVariable { get; set; }
    public DbSet<MonitoringScheduleVariableExclusionResult> MonitoringScheduleVariableExclusion { get; set; }
    public DbSet<MonitoringScheduleVariableInclusionResult> MonitoringScheduleVariableInclusion { get; set; }
    public DbSet<MonitoringScheduleVariableSuiteResult> MonitoringScheduleVariableSuite { get; set; }
    public DbSet<MonitoringScheduleVariableSuiteExclusionResult> MonitoringScheduleVariableSuiteExclusion { get; set; }
    public DbSet<MonitoringScheduleVariableSuiteInclusionResult> MonitoringScheduleVariableSuiteInclusion { get; set; }
    public DbSet<MonitoringScheduleVariableSuiteExclusionResult> MonitoringScheduleVariableSuiteExclusionResult { get; set; }
    public DbSet<MonitoringScheduleFolderResult> MonitoringScheduleFolder { get; set; }
    public DbSet<usp_Visit_thresholds_Result> VisitThresholds { get; set; }
    
    public DbSet<VisitRecordByDateRangeResult> VisitRecordByDateRange { get; set; }
    public DbSet<MonitoringScheduleSiteResult> MonitoringScheduleSite { get; set; }
    public DbSet<MonitoringScheduleContactResult> MonitoringScheduleContact { get; set; }
    public DbSet<VisitRecordResult> VisitRecord { get; set; } 
    public DbSet<VisitRecordPredictionResult> VisitRecordPrediction { get; set; } 
    public DbSet<VisitRecordAlertAttachmentResult> VisitRecordAlertAttachment { get; set; }
    public DbSet<VisitRecordSamplePointStatusResult> VisitRecordSamplePointStatus { get; set; }
    public DbSet<VisitRecordSampleTypeResult> VisitRecordSampleType { get; set; }
    public DbSet<VisitRecordSamplePointResult> VisitRecordSamplePoint { get; set; }
    public DbSet<VisitRecordSamplePointGroupResult> VisitRecordSamplePointGroup { get; set; }
    public DbSet<VisitRecordAlertRecipientResult> VisitRecordAlertRecipient { get; set; }
    public DbSet<VisitRecordContactResult> VisitRecordContact { get; set; }
    public DbSet<VisitRecordSampleTemplateResult> VisitRecordSampleTemplate { get; set; }
    public DbSet<VisitRecordSampleTemplateExclusionResult> VisitRecordSampleTemplateExclusion { get; set; }
    public DbSet<VisitRecordVariableResult> VisitRecordVariable { get; set; }
    public DbSet<VisitRecordVariableExclusionResult> VisitRecordVariableExclusion { get; set; }
    public DbSet<VisitRecordVariableSuiteResult> VisitRecordVariableSuite { get; set; }
    public DbSet<VisitRecordVariableSuiteExclusionResult> VisitRecordVariableSuiteExclusion { get; set; }
    public DbSet<VisitRecordSitesResult> VisitRecordSites { get; set; }
    public DbSet<usp_VisitRecord_ListSampleType_Result> VisitRecordSampleTypes { get; set; }
    public DbSet<VisitRecordListDataSourceResult> VisitRecordDataSources { get; set; }
    public DbSet<usp_VisitRecord_ListVariableOptions_Result> VisitRecordVariableOptions { get; set; }
    public DbSet<usp_VisitRecord_Details_Result> VisitRecordDetails { get; set; }
    public DbSet<usp_VisitRecord_ListDocuments_Result> VisitRecordDocuments { get; set; }
    public DbSet<usp_VisitRecord_ListBySelection_Result> VisitRecordListBySelectionResults { get; set; }
    public DbSet<usp_VisitRecord_ListCheckouts_Result> VisitRecordCheckouts { get; set; }
    public DbSet<VisitRecordFieldPercentageResult> VisitRecordFieldPercentages { get; set; }
    
    
    
    public DbSet<usp_VisitRecord_ListForCalendar_Result> VisitRecordForCalendar { get; set; }
    public DbSet<usp_MonitoringSchedule_ListBySelection_Result> MonitoringScheduleBySelection { get; set; }
    public DbSet<MonitoringScheduleWithDeletedVisitsResult> MonitoringScheduleWithDeletedVisits { get; set; }
    public DbSet<MonitoringScheduleDataSourceResult> MonitoringScheduleDataSource { get; set; }
    public DbSet<MonitoringScheduleDataSourceFamilyResult> MonitoringScheduleDataSourceFamily { get; set; }
    public DbSet<VisitRecordDataSourceFamilyResult> VisitRecordDataSourceFamily { get; set; }
    /// <summary>
    /// Unlike the result sets above, these DbSets are typed with entity classes (VisitRecord,
    /// VisitRecordUploadRawData and the tbl types) instead of procedure result types.
    /// </summary>
    public DbSet<VisitRecord> VisitRecords { get; set; } 
    public DbSet<VisitRecordUploadRawData> VisitRecordUploadRawDataItems { get; set; }
    public DbSet<tblVisitRecord_QAQC> tblVisitRecord_QAQC { get; set; }
    public DbSet<tblVisitRecord_Checkouts> tblVisitRecord_Checkouts { get; set; }
    public DbSet<tblVisitRecord_SamplePoint> tblVisitRecord_SamplePoint { get; set; }
    public DbSet<tblVisitRecord_TestCost> tblVisitRecord_TestCost { get; set; }
    public DbSet<tblVisitRecord_TestCostExclude> tblVisitRecord_TestCostExclude { get; set; }

    public DbSet<usp_VisitRecord_Variables_Validation_Result> VisitRecordVariablesValidationResult { get; set; }
    

    public IEnumerable<HierarchicalAlertAttachmentResult> GetHierarchicalAlertAttachmentsForMonitoringSchedule(int monitoringScheduleId, string culture)
    {
        return HierarchicalAlertAttachment.FromSqlRaw($"dbo.usp_MonitoringSchedule_ListHierarchicalAlertAttachment @p0, @p1", monitoringScheduleId, culture).ToList();
    }
        
    public IEnumerable<HierarchicalAlertRecipientResult> GetHierarchicalAlertRecipientsForMonitoringSchedule(int monitoringScheduleId, string culture)
    {
        return HierarchicalAlertRecipient.FromSqlRaw($"dbo.usp_MonitoringSchedule_ListHierarchicalAlertRecipient @p0, @p1", monitoringScheduleId, culture).ToList();
    }

    /// <summary>
    /// Data source families, data sources and sample point groups all come back through the
    /// HierarchicalItem set. Their three procedures must therefore return the same column shape.
    /// </summary>
    public IEnumerable<HierarchicalItemResult> GetHierarchicalDataSourceFamiliesForMonitoringSchedule(int monitoringScheduleId, string culture)
    {
        return HierarchicalItem.FromSqlRaw($"dbo.usp_MonitoringSchedule_ListHierarchicalDataSourceFamily @p0, @p1", monitoringScheduleId, culture).ToList();
    }

    public IEnumerable<HierarchicalItemResult> GetHierarchicalDataSourcesForMonitoringSchedule(int monitoringScheduleId, string culture)
    {
        return HierarchicalItem.FromSqlRaw($"dbo.usp_MonitoringSchedule_ListHierarchicalDataSource @p0, @p1", monitoringScheduleId, culture).ToList();
    }

    /// <summary>
    /// Sample points use their own result type, HierarchicalSamplePointResult, not the shared
    /// HierarchicalItemResult.
    /// </summary>
    public IEnumerable<HierarchicalSamplePointResult> GetHierarchicalSamplePointsForMonitoringSchedule(int monitoringScheduleId, string culture)
    {
        return HierarchicalSamplePoint.FromSqlRaw($"dbo.usp_MonitoringSchedule_ListHierarchicalSamplePoint @p0, @p1", monitoringScheduleId, culture).ToList();
    }

    /// <summary>
    /// Returns the sample point groups listed by the procedure for the schedule and culture. ToList
    /// runs the procedure before the method returns.
    /// </summary>
    public IEnumerable<HierarchicalItemResult> GetHierarchicalSamplePointGroupsForMonitoringSchedule(int monitoringScheduleId, string culture)
    {
        return HierarchicalItem.FromSqlRaw($"dbo.usp_MonitoringSchedule_ListHierarchicalSamplePointGroup @p0, @p1", monitoringScheduleId, culture).ToList();
    }
}
