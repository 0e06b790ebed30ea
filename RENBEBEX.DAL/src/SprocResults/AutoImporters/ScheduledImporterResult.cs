/*
 * Holds one schedule row for an auto import. All three DateTime members are non-nullable, so an
 * instance that has not been filled reads DateTime.MinValue in each.
 */
using System;
namespace RENBEBEX.DAL.SprocResults.AutoImporters
{
    public class ScheduledImporterResult
    {
        public int lAutoImport_ScheduledImportId { get; set; }
        public int lAutoImportId { get; set; }
        public DateTime dtGetDataFrom { get; set; }
        public DateTime dtNextCheckOn { get; set; }
        public int lfrequency { get; set; }
        public byte yfrequencyUnit { get; set; }
        public DateTime dtLastCheckOn { get; set; }
    }
}
