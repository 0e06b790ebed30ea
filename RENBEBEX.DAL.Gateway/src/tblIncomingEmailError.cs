using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway
{
    /// <summary>
    /// An email that got no rule match and was removed because it failed thereafter, in case it failed on the first attempt
    /// </summary>
    [Table("tblIncomingEmailError")]
    public class tblIncomingEmailError
    {
        /// <summary>
        /// sUid is not marked unique, so the same email can be logged more than once and lookups by
        /// sUid may return several rows.
        /// </summary>
        [Key]
        public Int32 lIncomingEmailErrorID { get; set; }
        /// <summary>
        /// The Unique ID of the email (results in duplicates when the downloading of the email results in a success but then fails during deletion from the server) 
        /// </summary>
        [StringLength(500)]
        public string sUid { get; set; }
        /// <summary>
        /// When the record was created
        /// </summary>
        public DateTime dtCreated { get; set; }
    }
}
