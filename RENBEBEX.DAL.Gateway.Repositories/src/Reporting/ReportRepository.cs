/*
 * Reads and writes a single report path setting through the Gateway context, translating between a
 * stored folder code and the ReportFolderMode enum. ReportFilePathAsync runs a parameterless
 * procedure, takes its first row and maps the folder code to an enum value. SaveAsync maps the
 * enum back to a code and writes the id returned by the update procedure onto the object it was
 * given. The two private constants are the only codes recognised in either direction, so reading
 * and saving must use the same pair.
 */
using RENBEBEX.BOL.Domain.Enums.Reporting;
using RENBEBEX.BOL.Domain.Reporting;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Reporting;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Gateway.Repositories.Reporting
{
    public class ReportRepository : BaseRepository, IReportRepository
    {
        /// <summary>
        /// Folder codes as stored in the database; a stored value that matches neither reads back
        /// as ReportFolderMode.None.
        /// </summary>
        private const string _webReportFolder = "PRINONEX";
        private const string _dataReportFolder = "MP5";
        public ReportRepository(Lazy<GatewayContext> lazyContext) : base(lazyContext)
        {
        }

        public Task<ReportConfiguration?> ReportFilePathAsync()
        {
            return RENBEBEX.DAL.AsyncHelper.Async(() =>
            {
                ReportConfiguration? result = null;

                // This is a procedure call without parameters
                var reportResult = Context.sproc_GetReportPathPrinoNex()
                .FirstOrDefault();

                // With no row from the procedure, the method returns null rather than an empty
                // configuration.
                if (reportResult != null)
                {
                    ReportFolderMode reportFolderMode;

                    // A string switch matches exactly and is case sensitive, so "prinonex", a null
                    // value or any other text falls to None.
                    switch (reportResult.WhichFolderToUse)
                    {
                        case _webReportFolder:
                            reportFolderMode = ReportFolderMode.WebFolder;
                            break;
                        case _dataReportFolder:
                            reportFolderMode = ReportFolderMode.DataFolder;
                            break;
                        default:
                            reportFolderMode = ReportFolderMode.None;
                            break;
                    }

                    result = new ReportConfiguration()
                    {
                        Id = reportResult.ID,
                        FilePath = reportResult.ReportPathName,
                        FolderMode = reportFolderMode
                    };
                }

                return result;
            });
        }

        public Task SaveAsync(ReportConfiguration reportConfiguration)
        {
            return RENBEBEX.DAL.AsyncHelper.Async(() =>
            {
                string folderMode;

                switch (reportConfiguration.FolderMode)
                {
                    case ReportFolderMode.DataFolder:
                        folderMode = _dataReportFolder;
                        break;
                    case ReportFolderMode.WebFolder:
                        folderMode = _webReportFolder;
                        break;
                    // None, or any other enum value, is stored as an empty string, which reads
                    // back as None on the next load.
                    default:
                        folderMode = string.Empty;
                        break;
                }
                // The id returned by the procedure overwrites reportConfiguration.Id, so callers
                // see the saved row's id on their own object once the task completes.
                reportConfiguration.Id = Context.usp_UpdateReportPath(reportConfiguration.Id,
                    reportConfiguration.FilePath,
                    folderMode);
            });
        }
    }
}
