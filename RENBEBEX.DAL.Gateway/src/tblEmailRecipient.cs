/*
 * Entity for tblEmailRecipient: one recipient of a tblEmail, with attempt count, status, last
 * attempt time and message.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Gateway
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tblEmailRecipient")]
    public class tblEmailRecipient
    {
        [Key]
        public int lEmailRecipientID { get; set; }

        /// <summary>
        /// Matches tblEmail's key name, so EF Core links it to the tblEmail navigation and the
        /// parent's tblEmailRecipients set.
        /// </summary>
        public int lEmailID { get; set; }

        public int? lContactID { get; set; }

        /// <summary>
        /// A byte, so the count runs 0–255.
        /// </summary>
        public byte yAttempt { get; set; }

        public byte yStatus { get; set; }

        public DateTime? dtLastAttempt { get; set; }

        public Boolean bCCAllEmails { get; set; }

        public string? sMessage { get; set; }

        public Boolean bSMS { get; set; }


        public virtual tblEmail? tblEmail { get; set; }

    }
}
