/*
 * Entity for tblEmailAlertRecipient: one address, required and at most 200 characters, with
 * bAllEvents as a per-address flag.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Gateway
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tblEmailAlertRecipient")]
    public class tblEmailAlertRecipient
    {
        [Key]
        public int lEmailAlertRecipientID { get; set; }

        [Required]
        [StringLength(200)]
        public string sEmailAlertRecipientAddress { get; set; }

        public Boolean bAllEvents { get; set; }

    }
}
