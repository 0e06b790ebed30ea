/*
 * Describes one report file that exists for several dates and builds the name of its newest copy
 * from the base name, type character, newest date and extension.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENBEBEX.BOL.ClientData.FilesAndHyperlinks
{
    public class ReportFile
    {
        public string sFileName;
        public List<DateTime> dtFileDates;
        public string sReportTypeChar;
        public string sFileExt;
        public bool bShow;

        public int lSelectionID;

        public ReportFile()
        {

        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="FileExt"></param>
        public ReportFile(string FileExt)
        {
            // Only this constructor creates dtFileDates; after the parameterless one the list is
            // null until a caller assigns it.
            dtFileDates = new List<DateTime>();
            sFileExt = FileExt;
        }

        /// <summary>
        /// Builds the file name of the report for its latest file date
        /// </summary>
        /// <returns></returns>
        public string GetLatestFileName()
        {
            DateTime dt = GetLatestFiledate();

            string day = dt.Day.ToString();
            day = day.PadLeft(2, '0');

            string month = dt.Month.ToString();
            month = month.PadLeft(2, '0');

            string year = dt.Year.ToString();

            if (year.Length == 2)
            {
                year = "20" + year;
            }

            // A base name "Rep", type character "M", extension "pdf" and newest date with day 5
            // and month 3 give "RepM0503", then the four-digit year, then ".pdf".
            string latestFileName = sFileName + sReportTypeChar + day + month + year + "." + sFileExt;

            return latestFileName;
        }

        public DateTime GetLatestFiledate()
        {
            // Max throws on an empty list, so at least one date must be present.
            return Convert.ToDateTime(dtFileDates.Select(dt => dt).Max());
        }
    }
}
