/*
 * Entity for tblTargetData rows. lTargetID has the same name as the tblTarget key but is a plain
 * int, with no navigation property declared here.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblTargetData")]
    public class tblTargetData
    {
        [Key]
        public int lTargetDataID { get; set; }
        public int lTargetID { get; set; }
        public int lIntervalNumber { get; set; }
        public float dActualValue { get; set; }
        public float dTargetValue { get; set; }
        public int lSamplepointID { get; set; }
    }
}
