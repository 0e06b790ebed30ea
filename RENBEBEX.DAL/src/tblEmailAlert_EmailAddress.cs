namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Microsoft.EntityFrameworkCore;
    
    /// <summary>
    /// No column set identifies a row (an alert has a row per address, and every column but bSMS
    /// is nullable), so it is keyless: every row materialises as its own entity.
    /// </summary>
    [Keyless]
    public partial class tblEmailAlert_EmailAddress
    {
        public Nullable<int> lEmailAlertID { get; set; }
        [StringLength(1000)]
        public string sEmailAddress { get; set; }
        public Nullable<int> lSendType { get; set; }
        public Nullable<int> lContactID { get; set; }
        public bool bSMS { get; set; }
    }
}
