/*
 * Holds one row of tblSourceGroup under a class name that differs from the table. lGroupID is the
 * key, and the other columns carry long and short names, audit fields, a comment and a status
 * byte.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblSourceGroup")]
    public class DataSourceFamily
    {
        [Key]
        public int lGroupID { get; set; }
        [StringLength(50)]
        public string sLongName { get; set; }
        [StringLength(20)]
        public string sShortName { get; set; }
        public int lUpdateUserID { get; set; }
        public DateTime dtUpdate { get; set; }
        [StringLength(1000)]
        public string sComment { get; set; }
        /// <summary>
        /// Computed: the database supplies this value and it is read back after saves, so a value
        /// set in code is not written.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }
        public byte? lStatusID { get; set; }
    }
}
