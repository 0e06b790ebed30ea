using RENBEBEX.BOL.Domain.Exports;
using System.Collections.Generic;
using System.Globalization;

namespace RENBEBEX.BOL.Domain.Objects
{
    /// <summary>
    /// Rows from a spreadsheet for one import. UserCulture defaults to the invariant culture when
    /// no culture is given.
    /// </summary>
    public class ObjectImportData
    {
        /// <summary>
        /// The rows to use for the import
        /// </summary>
        public ICollection<IEnumerable<ExcelCell>> Rows { get; } = new List<IEnumerable<ExcelCell>>();

        /// <summary>
        /// Determine the offset to add to the row values when reporting on the log
        /// </summary>
        public int RowOffset { get; set; }

        /// <summary>
        /// Determine the user culture
        /// </summary>
        public CultureInfo UserCulture { get; set; } = CultureInfo.InvariantCulture;
    }
}
