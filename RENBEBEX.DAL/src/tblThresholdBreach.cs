/*
 * Maps a record that ties a data row id (a long) to a threshold rule id, with optional instance
 * and group ids.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblThresholdBreach")]
    public class tblThresholdBreach
    {
        /// <summary>
        /// DatabaseGenerated None: the caller supplies lDataID and lThresholdRuleID, which carry
        /// column orders 0 and 1.
        /// </summary>
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lDataID { get; set; }

        public int? lThresholdInstanceID { get; set; }

        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lThresholdRuleID { get; set; }

        public int? lThresholdBreachGroup { get; set; }

    }
}
