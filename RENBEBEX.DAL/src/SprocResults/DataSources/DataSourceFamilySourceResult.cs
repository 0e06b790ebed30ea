/*
 * Holds one data source row with contact, comment, flags, status and five free-text fields.
 * lContactId is non-nullable, so a source null cannot be stored in it. dtUpdate and lStatusId may
 * be null.
 */
using System;
namespace RENBEBEX.DAL.SprocResults.DataSources
{
    public class DataSourceFamilySourceResult
    {
        public int lSourceId { get; set; }
        public string sName { get; set; }
        public int lUpdateUserId { get; set; }
        public DateTime? dtUpdate { get; set; }
        public int lContactId { get; set; }
        public string? sComment { get; set; }
        public bool bDeleted { get; set; }
        public bool bPreset { get; set; }
        /// <summary>
        /// sUDF1 to sUDF5 are all nullable strings, with no length or format rule set here.
        /// </summary>
        public string? sUDF1 { get; set; }
        public string? sUDF2 { get; set; }
        public string? sUDF3 { get; set; }
        public string? sUDF4 { get; set; }
        public string? sUDF5 { get; set; }
        public byte? lStatusId { get; set; }
        public bool bShowInMPField { get; set; }
    }
}
