/*
 * Turns report file names made of a name, one lowercase letter and an eight-digit ddMMyyyy date
 * into report entries. Files that share a name are merged into one entry holding several dates.
 * Names that do not fit the pattern, or whose date is invalid, are skipped.
 */
using RENBEBEX.BOL.Domain.Reporting;
using RENBEBEX.BOL.Interfaces.Services.Reporting;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace RENBEBEX.BOL.Services
{
    public class ReportFileService : IReportFileService
    {
        public ICollection<ReportFile> ParseReportFiles(FileInfo[] files)
        {
            var reportFiles = new List<ReportFile>();

            foreach (var d in files)
            {
                var newReport = ParseReportFileName(d.Name);
                if (newReport != null)
                {
                    // Files are merged on Name alone, so for later files the type letter and
                    // extension are dropped and only the date is kept.
                    var existingReport = reportFiles.FirstOrDefault(x => x.Name == newReport.Name);
                    if (existingReport == null)
                    {
                        reportFiles.Add(newReport);
                    }
                    else
                    {
                        existingReport.AvailableDates.Add(newReport.AvailableDates.FirstOrDefault());
                    }
                }
            }

            return reportFiles;
        }

        public ReportFile ParseReportFileName(string fileName)
        {
            ReportFile parsedReportFile = null;
            var regExp = @"(.*)([a-z]{1})([0-9]{8})";

            // Split with capture groups returns the text before the match followed by the groups,
            // so 'Salesd31012024.pdf' gives [1] 'Sales', [2] 'd' and [3] '31012024'. The greedy
            // first group runs up to the last letter-plus-eight-digits run. With no match, Split
            // returns a single element and the length check fails.
            var splitFileName = Regex.Split(Path.GetFileNameWithoutExtension(fileName), regExp);

            if (splitFileName.Length >= 4 && DateTime.TryParseExact(splitFileName[3], "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date))
            {
                var name = splitFileName[1];

                parsedReportFile = new ReportFile
                {
                    Name = name,
                    ReportType = splitFileName[2][0],
                    FileExtension = Path.GetExtension(fileName)
                };
                parsedReportFile.AvailableDates.Add(date);
            }

            return parsedReportFile;
        }

        public bool ValidateReportPath(string path)
        {
            return Directory.Exists(path);
        }
    }
}
