namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public partial class tblEmailAlert_EmailAddress
    {
        /// <summary>
        /// Only bSMS is the key, so at most one row per bSMS value can be tracked.
        /// </summary>
        public Nullable<int> lEmailAlertID { get; set; }
        [StringLength(1000)]
        public string sEmailAddress { get; set; }
        public Nullable<int> lSendType { get; set; }
        public Nullable<int> lContactID { get; set; }
        /// <summary>
        /// A bool key gives only two distinct keys, so Entity Framework tracks at most two of these
        /// rows in one context.
        /// </summary>
        [Key]
        public bool bSMS { get; set; }
    }
}
