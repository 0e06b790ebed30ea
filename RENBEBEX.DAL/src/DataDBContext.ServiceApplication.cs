/*
 * Wraps the stored procedures used by the service side of the application. Web file uploads are
 * added, updated, deleted, listed as unprocessed and pruned by age. The current capability row for
 * a server is read, and the settings and run state of a named service are saved. Writes go through
 * ExecuteSqlRaw with positional @pN parameters, and reads go through FromSqlRaw and are
 * materialized with ToList.
 */
using RENBEBEX.DAL.Entities.FileUploader;
using RENBEBEX.DAL.Entities.Options;
using RENBEBEX.DAL.Entities.ServiceApplications;
using RENBEBEX.DAL.Results.Infrastructure;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;

namespace RENBEBEX.DAL;

public partial class DataDBContext : DbContext
{
    #region Properties

    public DbSet<tblApplicationIntervalSetting> tblApplicationIntervalSettings { get; set; }
    public DbSet<tblServiceStatu> tblServiceStatus { get; set; }
    public DbSet<WebFileUpload> WebFileUploads { get; set; }
    /// <summary>
    /// This set holds a result shape, which BuildServiceApplicationModel marks keyless, so its rows
    /// can be read but not saved.
    /// </summary>
    public DbSet<ServerCapabilityResult> ServerCapabilities { get; set; }

    #endregion

    #region WebFiles

    public void AddWebFile(string fileName, IEnumerable<byte> fileContent, int lAutoImportId)
    {
        // The three values bind in order as @p0, @p1 and @p2, so they follow the procedure's
        // order: name, content, then the auto-import id.
        Database.ExecuteSqlRaw("dbo.usp_WebFileUpload_Add @p0, @p1, @p2", fileName, fileContent, lAutoImportId);
    }

    public void DeleteWebFile(int webFileUploadId)
    {
        Database.ExecuteSqlRaw("dbo.usp_WebFileUpload_Delete @p0", webFileUploadId);
    }

    public void RemoveOldWebFiles(int removeAfterInDays)
    {
        // The day count is passed through unchanged. Deciding which files count as old is left to
        // the procedure.
        Database.ExecuteSqlRaw("dbo.usp_WebFileUpload_RemoveOldFiles @p0", removeAfterInDays);
    }

    public void UpdateWebFile(int webFileId, bool processed)
    {
        // The file id binds to @p0 and the processed flag binds to @p1.
        Database.ExecuteSqlRaw("dbo.usp_WebFileUpload_Update @p0, @p1", webFileId, processed);
    }

    public IEnumerable<WebFileUpload> GetUnprocessedFiles()
    {
        return WebFileUploads.FromSqlRaw("dbo.usp_WebFileUpload_ListUnprocessed").ToList();
    }
    #endregion

    #region Server Capability
    public ServerCapabilityResult GetServerCapability(int serverCapabilityId)
    {
        // ToList runs the procedure, and FirstOrDefault keeps only the first row. When no row
        // comes back the method returns null, and any extra rows are dropped.
        return ServerCapabilities.FromSqlRaw("dbo.usp_ServerCapabilities_CheckAvailable @p0", serverCapabilityId).ToList().FirstOrDefault();
    }
    #endregion

    #region ServiceStatus
    public void SaveServiceStatus(string name, int maxProcesses, int interval, int timeout)
    {
        // The four values bind by position as @p0 to @p3, in the order name, max processes,
        // interval, timeout.
        Database.ExecuteSqlRaw("dbo.usp_ServiceStatus_Save @p0, @p1, @p2, @p3", name, maxProcesses, interval, timeout);
    }

    public void SaveStatusForServiceStatus(string name, bool starting, bool finishing, bool killing, int queueLength)
    {
        // The name binds first, then the three state flags, then the queue length, matching @p0 to
        // @p4.
        Database.ExecuteSqlRaw("dbo.usp_ServiceStatus_SaveStatus @p0, @p1, @p2, @p3, @p4", name, starting, finishing, killing, queueLength);
    }
    #endregion

    #region Build Model

    private void BuildServiceApplicationModel(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<ServerCapabilityResult>().HasNoKey();
    }
    #endregion
}
