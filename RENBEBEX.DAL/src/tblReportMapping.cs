/*
 * Entity for tblReportMapping. Every column except the key is nullable, so a row may hold any mix
 * of Guid, selection ID and object ID.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblReportMapping")]
    public class tblReportMapping
    {
        [Key]
        public int lReportMappingID { get; set; }

        public Guid? uMappingID { get; set; }
        public int? lSelectionID { get; set; }
        public int? lObjectID { get; set; }
    }
}
