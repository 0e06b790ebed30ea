/*
 * Describes a named date range, with flags that mark whether it is a custom range and whether it
 * is used for scheduling, data tables or commentary.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    public class tblWeb_Portal_DateRange
    {
        /// <summary>
        /// All eight properties form one composite key in the Column Order shown. Every flag is
        /// part of a row's identity, so changing one yields a different key.
        /// </summary>
        [Key]
        [Column(Order=0)]
        [StringLength(100)]
        public string sDateRangeName { get; set; }
        [Key]
        [Column(Order=1)]
        public System.DateTime dtFrom { get; set; }
        [Key]
        [Column(Order=2)]
        public System.DateTime dtTo { get; set; }
        [Key]
        [Column(Order=3)]
        public bool bUseCustomRange { get; set; }
        [Key]
        [Column(Order=4)]
        public int ID { get; set; }
        [Key]
        [Column(Order=5)]
        public bool UseForScheduling { get; set; }
        [Key]
        [Column(Order=6)]
        public bool UseForDataTables { get; set; }
        [Key]
        [Column(Order=7)]
        public bool UseForCommentary { get; set; }
    }
}
