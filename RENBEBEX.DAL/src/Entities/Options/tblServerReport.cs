/*
 * Entity row describing a report by key, name, optional report id, date, full path and icon.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Options
{
    [Table("tblServerReport")]
    public partial class tblServerReport
    {
        [Key]
        public int lServerReportID { get; set; }

        /// <summary>
        /// Capped at 25 characters, while sFullPath allows up to 2000.
        /// </summary>
        [StringLength(25)]
        public string sReportKey { get; set; }

        [StringLength(500)]
        public string sReportName { get; set; }

        public int? lReportID { get; set; }

        public DateTime? dtReportDate { get; set; }

        [StringLength(2000)]
        public string sFullPath { get; set; }

        /// <summary>
        /// StringLength(1) limits this to a single character, or null.
        /// </summary>
        [StringLength(1)]
        public string sLimitChar { get; set; }

        [StringLength(50)]
        public string sIcon { get; set; }
    }
}
