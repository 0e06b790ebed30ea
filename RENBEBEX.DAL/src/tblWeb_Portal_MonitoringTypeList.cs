/*
 * Lists a monitoring type with its name, two flags for ignoring schedule or time, and three linked
 * variable IDs.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    public class tblWeb_Portal_MonitoringTypeList
    {
        /// <summary>
        /// The key spans six columns, from this ID through the three variable IDs. Only sName is
        /// left out of it, so two rows differing only in name share a key.
        /// </summary>
        [Key]
        [Column(Order=0)]
        public int lMonitoringTypeID { get; set; }
        [StringLength(100)]
        public string sName { get; set; }
        [Key]
        [Column(Order=1)]
        public bool bIgnoreSchedule { get; set; }
        [Key]
        [Column(Order=2)]
        public bool bIgnoreTime { get; set; }
        /// <summary>
        /// DatabaseGeneratedOption.None means the application must supply these IDs; the database
        /// does not generate them.
        /// </summary>
        [Key]
        [Column(Order=3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lVariableID { get; set; }
        [Key]
        [Column(Order=4)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lNotTakenVariableID { get; set; }
        [Key]
        [Column(Order=5)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lVariableCommentID { get; set; }
    }
}
