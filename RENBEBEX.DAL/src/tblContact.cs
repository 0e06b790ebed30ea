/*
 * A contact with address, email, phone and comment columns, plus the users, obligation conditions
 * and scheduled-task email addresses linked to it. The constructor creates all three collections,
 * and the rest of the class relies on them because they cannot be replaced.
 */
using System.ComponentModel.DataAnnotations;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL.Entities;

namespace RENBEBEX.DAL
{
    [Table("tblContact")]
    public class tblContact
    {
        public tblContact()
        {
            tblObligation_Conditions = new HashSet<tblObligation_Condition>();
            tblScheduledTask_EmailAddresses = new HashSet<tblScheduledTask_EmailAddress>();
            Users = new HashSet<tblUser>();
        }

        [Key]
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
        /// Computed: the stored value is read back after saves and is not written from code.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }

        public DateTime dtUpdate { get; set; }

        public int? lUpdateUserID { get; set; }
        public byte? lStatusID { get; set; }
        /// <summary>
        /// Getter-only, so the set created in the constructor is the only instance. Callers add or
        /// remove items and never assign a new collection.
        /// </summary>
        public virtual ICollection<tblUser> Users { get; }

        public virtual ICollection<tblObligation_Condition> tblObligation_Conditions { get; }
        public virtual ICollection<tblScheduledTask_EmailAddress> tblScheduledTask_EmailAddresses { get; }
    }
}
