/*
 * Entity for tblEmailProcessorLog: each row records one action taken while processing mail,
 * optionally tied to an incoming email, rule or attachment, with an error number and text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;
using static System.Collections.Specialized.BitVector32;

namespace RENBEBEX.DAL.Gateway
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tblEmailProcessorLog")]
    public class tblEmailProcessorLog
    {
        [Key]
        public int lEmailProcessorLogID { get; set; }

        public DateTime dtCreated { get; set; }

        /// <summary>
        /// Non-nullable, so every log row must point at an existing tblEmailProcessorAction; the
        /// other three links are nullable and may stay empty.
        /// </summary>
        public int lEmailProcessorActionID { get; set; }

        public int? lIncomingEmailID { get; set; }

        public int? lEmailRuleID { get; set; }

        public int? lIncomingEmailAttachmentID { get; set; }

        public int? lErrorNumber { get; set; }

        [StringLength(1000)]
        public string? sErrorDescription { get; set; }


        public virtual tblEmailProcessorAction? tblEmailProcessorAction { get; set; }

        public virtual tblEmailRule? tblEmailRule { get; set; }

        public virtual tblIncomingEmail? tblIncomingEmail { get; set; }

        public virtual tblIncomingEmailAttachment? tblIncomingEmailAttachment { get; set; }

    }
}
