/*
 * Describes a report file and the dates it exists for, and builds the file name of the newest copy
 * from the name, type character, latest date and extension.
 */
namespace RENBEBEX.BOL.Domain.Reporting
{
    using System;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Linq;

    public class ReportFile
    {
        public string DisplayName { get; set; } = null!;

        public string Name { get; set; } = null!;

        public ICollection<DateTime> AvailableDates { get; private set; }

        public char ReportType { get; set; }

        public string FileExtension { get; set; } = null!;

        public bool Show { get; set; }

        public int SelectionId { get; set; }

        public ReportFile()
        {
            AvailableDates = new List<DateTime>();
        }

        /// <summary>
        /// Joins the parts with invariant culture and no separators, the date as ddMMyyyy, so Name
        /// "Sum", type 'o' and ".pdf" give "Sumo" + eight date digits + ".pdf".
        /// </summary>
        public string GetLatestFileName()
        {
            DateTime date = this.GetLatestDate();
            object[] values = [this.Name, this.ReportType, date, this.FileExtension];

            return string.Format(CultureInfo.InvariantCulture, "{0}{1}{2:ddMMyyyy}{3}", values);
        }

        /// <summary>
        /// Max throws InvalidOperationException when AvailableDates is empty, so GetLatestFileName
        /// needs at least one date.
        /// </summary>
        private DateTime GetLatestDate() => this.AvailableDates.Max<DateTime>();
    }
}
