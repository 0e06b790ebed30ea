/*
 * Maps one row of tblImportLog keyed by lImportLogID. Every other column is nullable, so an entry
 * may hold null dates, a null record count or a null status.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel.DataAnnotations;

    [Table("tblImportLog")]
    public class tblImportLog
    {
        [Key]
        public int lImportLogID { get; set; }

        public int? lAutoImportID { get; set; }

        [StringLength(100)]
        public string sSource { get; set; }

        public DateTime? dtStartDate { get; set; }

        public DateTime? dtEndDate { get; set; }

        public DateTime? dtRequested { get; set; }

        public int? lRequestedByID { get; set; }

        public int? lRecords { get; set; }

        public int? lImportStatusID { get; set; }
    }
}
