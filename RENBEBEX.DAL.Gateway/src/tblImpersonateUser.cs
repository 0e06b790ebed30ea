using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway
{
    /// <summary>
    /// Table to make log a store of who is being impersonated by other users and the start and end times of those impersonations
    /// </summary>
    [Table("tblImpersonateUser")]
    public class tblImpersonateUser
    {
        /// <summary>
        /// One row per impersonation; both times are nullable, so a row with no end time has no
        /// recorded finish.
        /// </summary>
        [Key]
        public Int32 lImpersonateId { get; set; }
        /// <summary>
        /// The user that is being impersonated
        /// </summary>
        public System.Guid userImpersonatedID { get; set; }
        /// <summary>
        /// The starttime of the impersonation
        /// </summary>
        public DateTime? dateStart { get; set; }
        /// <summary>
        /// The finishing time of the impersonation
        /// </summary>
        public DateTime? dateEnd { get; set; }
    }
}
