/*
 * Date range and filters for an importer file log: import id, status group and an updates-after
 * cutoff.
 */
using System;


namespace RENBEBEX.PrinoNex.Models
{
    public class ImporterFileLogViewModel
    {
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        
        // Filtering options below
        public int? AutoImportId { get; set; }
        public int? ImportStatusGroupId { get; set; }
        public DateTime OnlyUpdatesAfter { get; set; }
    }
}
