/*
 * Holds one name/value parameter row tied to an auto import through lAutoImportId. Each [Column]
 * attribute names the column its property binds to, so a renamed property keeps its binding as
 * long as the attribute string stays the same.
 */
using System.ComponentModel.DataAnnotations.Schema;
namespace RENBEBEX.DAL.SprocResults.AutoImporters
{
    public class ScheduledImporterParameterResult
    {
        [Column("lAutoImport_ScheduledImportParameterId")]
        public int lAutoImport_ScheduledImportParameterId { get; set; }
        [Column("lAutoImportId")]
        public int lAutoImportId { get; set; }
        [Column("sName")]
        public string sName { get; set; }
        [Column("sValue")]
        public string sValue { get; set; }
        [Column("bEncrypted")]
        public bool bEncrypted { get; set; }
    }
}
