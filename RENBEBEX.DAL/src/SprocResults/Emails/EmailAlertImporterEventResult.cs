/*
 * Holds one importer event row with its group, enabled flag and group id.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.SprocResults.Emails
{
    public class EmailAlertImporterEventResult
    {
        [Column("sEventGroup")]
        public string? sEventGroup { get; set; }
        public int lImportEventId { get; set; }
        public string? sEvent { get; set; }
        [Column("bEnabled")]
        public bool bEnabled { get; set; }
        /// <summary>
        /// The property name differs from its column, so the attribute must keep saying yGroupId
        /// for the binding to hold.
        /// </summary>
        [Column("yGroupId")]
        public byte yEventGroupId { get; set; }
    }
}
