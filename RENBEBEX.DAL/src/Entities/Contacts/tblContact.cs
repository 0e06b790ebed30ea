/*
 * Maps tblContact rows, each a named contact with postal, phone and email details, to an entity
 * that also reaches the users, obligation conditions and scheduled-task email links tied to it.
 * The three collections are get-only, so the constructor is the only place they are created.
 * Entity Framework fills them by adding to those same instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL.Entities.Obligations;
using RENBEBEX.DAL.Entities.ScheduledTasks;
using RENBEBEX.DAL.Entities.Users;

namespace RENBEBEX.DAL.Entities.Contacts
{
    [Table("tblContact")]
    public class tblContact
    {
        public tblContact()
        {
            tblObligationConditions = new HashSet<tblObligationCondition>();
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
        /// Computed: Entity Framework leaves bDeleted out of inserts and updates and reads it back
        /// after saving, so setting it in code does not change the stored row.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }

        public DateTime dtUpdate { get; set; }

        public int? lUpdateUserID { get; set; }

        public byte? lStatusID { get; set; }

        public bool bInternal { get; set; }

        /// <summary>
        /// Get-only: code can add users to this set or remove them, but cannot replace the set
        /// itself.
        /// </summary>
        public virtual ICollection<tblUser> Users { get; }

        public virtual ICollection<tblObligationCondition> tblObligationConditions { get; }

        public virtual ICollection<tblScheduledTask_EmailAddress> tblScheduledTask_EmailAddresses { get; }
    }
}
