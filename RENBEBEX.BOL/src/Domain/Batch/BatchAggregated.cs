using System;

namespace RENBEBEX.BOL.Domain.Batch
{
    /// <summary>
    /// Batch count for one auto-import on one day.
    /// </summary>
    public class BatchAggregated
    {
        /// <summary>
        /// Built by joining the digits, with month and day zero-padded to two digits. For example, import 12
        /// on 2024-01-05 gives "1220240105", which is 1220240105. long.Parse throws on overflow, and
        /// the Id is recomputed on every read.
        /// </summary>
        public long Id =>
            long.Parse($"{AutoImportId}{Date.Year}{Date.Month:D2}{Date.Day:D2}");
        public int AutoImportId { get; set; }
        public string AutoImportName { get; set; }
        public DateTime Date { get; set; }
        public int Count { get; set; }
    }
}
