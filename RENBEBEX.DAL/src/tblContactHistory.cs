/*
 * Entity for history rows of a contact, mapped to tblContactHistory. It keeps name, address,
 * email, phone, comment, deleted flag, update time, user and status under its own key, so one
 * contact ID can appear in many rows.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblContactHistory")]
    public partial class tblContactHistory
    {
        [Key]
        public int lContactHistoryID { get; set; }
        public int lContactID { get; set; }
        [StringLength(250)]
        public string sContact { get; set; }
        [StringLength(100)]
        public string sAddress { get; set; }
        [StringLength(50)]
        public string sTown { get; set; }
        [StringLength(50)]
        public string sCounty { get; set; }
        [StringLength(50)]
        public string sCountry { get; set; }
        [StringLength(20)]
        public string sPostCode { get; set; }
        [StringLength(500)]
        public string sEmail { get; set; }
        [StringLength(100)]
        public string sPhone { get; set; }
        [StringLength(50)]
        public string sMobile { get; set; }
        [StringLength(1000)]
        public string sComment { get; set; }
        /// <summary>
        /// This is an int flag, not a bool, so code tests it against numbers rather than true or
        /// false.
        /// </summary>
        public int bDeleted { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public Nullable<byte> lStatusID { get; set; }
    }
}
