using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL.Gateway.Entities.Identity;

namespace RENBEBEX.DAL.Gateway
{
    /// <summary>
    /// Table that hold which databases a user is allowed to access
    /// </summary>
    [Table("tblUserDatabaseAccess")]
    public class tblUserDatabaseAccess
    {
        /// <summary>
        /// DatabaseID is nullable, so a row may exist without a database and tblDatabase can then
        /// be null.
        /// </summary>
        [Key]
        public Int32 EntryID { get; set; }
        /// <summary>
        /// UserID matches the Guid key of AspNetUser, which holds the inverse collection.
        /// </summary>
        public Guid UserID { get; set; }
        public int? DatabaseID { get; set; }
        /// <summary>
        /// Navigation property - a user can be associated with many databases
        /// </summary>
        public virtual tblDatabase tblDatabase { get; set; }
        /// <summary>
        /// Navigation property - a user can be associated with many databases
        /// </summary>
        public virtual AspNetUser AspNetUsers { get; set; }
    }
}
