using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway
{
    /// <summary>
    /// Tables which are part of a group that will cause us to push the entire group to all the mobile app databases
    /// </summary>
    [Table("tblTablesLastModified")]
    public class tblTablesLastModified
    {
        /// <summary>
        /// Primary Key
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lTableID { get; set; }
        [Required]
        public string sName { get; set; }
        public DateTime dtUpdate { get; set; }
    }
}
