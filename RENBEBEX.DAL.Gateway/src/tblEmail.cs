/*
 * Entity for tblEmail: subject, body and HTML flag of one message, tied to an object by
 * lObjectTypeID and lObjectID, with attachments and recipients as child collections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;
using static System.Collections.Specialized.BitVector32;

namespace RENBEBEX.DAL.Gateway
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tblEmail")]
    public class tblEmail
    {
        /// <summary>
        /// Starting both collections as empty sets lets callers add attachments and recipients to a
        /// new email without a null check.
        /// </summary>
        public tblEmail()
        {
            tblEmail_Attachment = new HashSet<tblEmail_Attachment>();
            tblEmailRecipients = new HashSet<tblEmailRecipient>();
        }

        [Key]
        public int lEmailID { get; set; }

        [StringLength(998)]
        [Required]
        public string sSubject { get; set; }

        [Required]
        public string sBody { get; set; }

        public DateTime dtCreated { get; set; }

        public int lObjectTypeID { get; set; }

        public int lObjectID { get; set; }

        public Boolean bHTMLEmail { get; set; }

        /// <summary>
        /// Nullable, so an email need not belong to any alert.
        /// </summary>
        public int? lEmailAlertID { get; set; }

        public virtual ICollection<tblEmail_Attachment> tblEmail_Attachment { get; set; }

        public virtual ICollection<tblEmailRecipient> tblEmailRecipients { get; set; }

    }
}
