/*
 * Maps one row of tblHTMLReport, keyed by lReportID. sReportName must be non-null and at most 50
 * characters, and bDeleted is stored as an int.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel.DataAnnotations;

    [Table("tblHTMLReport")]
    public class tblHTMLReport
    {
        [Key]
        public int lReportID { get; set; }

        [Required]
        [StringLength(50)]
        public string sReportName { get; set; }

        public int lUpdateUserID { get; set; }

        public DateTime dtUserUpdate { get; set; }

        public int bDeleted { get; set; }        
    }
}
