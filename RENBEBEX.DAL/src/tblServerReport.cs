/*
 * Maps a server report entry: a short key, a display name, an optional report id and date, a full
 * path, an icon name and a limit character.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblServerReport")]
    public class tblServerReport
    {
        [Key]
        public int lServerReportID { get; set; }

        [StringLength(25)]
        public string sReportKey { get; set; }

        [StringLength(500)]
        public string sReportName { get; set; }

        public int? lReportID { get; set; }

        public DateTime? dtReportDate { get; set; }

        [StringLength(2000)]
        public string sFullPath { get; set; }

        /// <summary>
        /// StringLength(1) allows at most one character. Null and an empty string also pass
        /// validation.
        /// </summary>
        [StringLength(1)]
        public string sLimitChar { get; set; }

        [StringLength(50)]
        public string sIcon { get; set; }
    }
}
