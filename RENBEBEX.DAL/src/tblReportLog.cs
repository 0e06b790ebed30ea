/*
 * Entity for table tblReportLog. Each row pairs a user, a site and a selection with a creation
 * time and an optional file name of up to 250 characters.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblReportLog")]
    public class tblReportLog
    {
        [Key]
        public int lReportLogID { get; set; }

        public int lUserID { get; set; }
        public DateTime dtCreated { get; set; }
        public int lSiteID { get; set; }
        /// <summary>
        /// dtStart and dtEnd are nullable, unlike dtCreated, so a row may carry no date range.
        /// </summary>
        public DateTime? dtStart { get; set; }
        public DateTime? dtEnd { get; set; }
        public int lSelectionID { get; set; }
        [StringLength(250)]
        public string sFileName { get; set; }
    }
}
