/*
 * Entity for tblEmailRuleMatch: records that one rule was tried on one incoming email, when, and
 * whether it succeeded.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Gateway
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tblEmailRuleMatch")]
    public class tblEmailRuleMatch
    {
        [Key]
        public int lEmailRuleMatchID { get; set; }

        public DateTime dtProcessed { get; set; }

        /// <summary>
        /// Both ids are required and match the keys of tblIncomingEmail and tblEmailRule, whose
        /// tblEmailRuleMatches sets hold these rows.
        /// </summary>
        public int lIncomingEmailID { get; set; }

        public int lEmailRuleID { get; set; }

        public Boolean bSuccess { get; set; }


        public virtual tblEmailRule? tblEmailRule { get; set; }

        public virtual tblIncomingEmail? tblIncomingEmail { get; set; }

    }
}
