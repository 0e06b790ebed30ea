/*
 * Records, per selection id, whether the report named in sReportName (up to 500 characters) is
 * shown.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Selections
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
