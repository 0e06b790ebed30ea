/*
 * Maps a link between a selection and a suite. Both ids are keys (order 0, then 1) supplied by the
 * caller rather than generated, so each pair can appear only once.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblSelectedSuite")]
    public class tblSelectedSuite
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSelectionID { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSuiteID { get; set; }
    }
}
