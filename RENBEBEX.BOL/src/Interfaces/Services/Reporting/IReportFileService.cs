/*
 * Declares parsing of report files or a single file name into ReportFile records, and a validity
 * check for a report path.
 */
using System.Collections.Generic;
using System.IO;
using RENBEBEX.BOL.Domain.Reporting;

namespace RENBEBEX.BOL.Interfaces.Services.Reporting;

public interface IReportFileService
{
    ICollection<ReportFile> ParseReportFiles(FileInfo[] files);

    ReportFile ParseReportFileName(string fileName);

    bool ValidateReportPath(string path);
}
