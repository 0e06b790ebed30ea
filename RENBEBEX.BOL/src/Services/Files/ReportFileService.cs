/*
 * Reads report details from file names of the form: a name part, one lowercase letter, then eight
 * digits read as a ddMMyyyy date. ParseReportFiles merges files with the same name part into one
 * ReportFile that collects their dates, keeping the letter and extension of the first one seen.
 * Names that do not fit the pattern, or whose digits are not a valid date, are skipped.
 */
using RENBEBEX.BOL.Domain.Reporting;
using RENBEBEX.BOL.Interfaces.Services.Reporting;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace RENBEBEX.BOL.Services.Files
{
    public class ReportFileService : IReportFileService
    {
        public ICollection<ReportFile> ParseReportFiles(FileInfo[] files)
        {
            var fileList = new List<ReportFile>();
            foreach (var file in files)
            {
                var newReport = ParseReportFileName(file.Name);
                if (newReport != null)
                {
                    var existing = fileList.FirstOrDefault(x => x.Name == newReport.Name);
                    if (existing == null)
                    {
                        fileList.Add(newReport);
                    }
                    else
                    {
                        // Each parsed file holds exactly one date, which is appended to the first
                        // file's list; repeated dates are not filtered.
                        existing.AvailableDates.Add(newReport.AvailableDates.FirstOrDefault());
                    }
                }
            }
            return fileList;
        }

        public ReportFile? ParseReportFileName(string fileName)
        {
            ReportFile? file = null;
            // Splitting on a pattern with capturing groups puts the groups between the text around
            // the match. A matching name therefore gives the name part at index 1, the letter at 2
            // and the digits at 3, while a non-matching name gives a single element. The greedy
            // first group makes the match use the last lowercase letter followed by eight digits.
            var nameSplit = Regex.Split(Path.GetFileNameWithoutExtension(fileName), @"(.*)([a-z]{1})([0-9]{8})");
            if (nameSplit.Length >= 4)
            {
                if (DateTime.TryParseExact(nameSplit[3], "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime outDate))
                {
                    var name = nameSplit[1];
                    file = new ReportFile() { Name = name, ReportType = nameSplit[2][0], FileExtension = Path.GetExtension(fileName) };
                    file.AvailableDates.Add(outDate);
                }
            }
            return file;
        }

        /// <summary>
        /// Only checks that the directory exists.
        /// </summary>
        public bool ValidateReportPath(string path)
        {
            return Directory.Exists(path);
        }
    }
}
