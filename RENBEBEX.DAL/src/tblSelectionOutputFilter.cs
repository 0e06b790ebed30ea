/*
 * Maps a row that ties a selection id and a report name of up to 500 characters to a bShow flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblSelectionOutputFilter")]
    public class tblSelectionOutputFilter
    {
        [Key]
        public int lSelectionOutputFilterID { get; set; }

        public int lSelectionID { get; set; }

        [StringLength(500)]
        public string sReportName { get; set; }

        public bool bShow { get; set; }
    }
}
