/*
 * Lookup entity for tblEmailRuleSubjectNameMatchType: a byte id and a required name of up to 20
 * characters, referenced by tblEmailRule.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Gateway
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tblEmailRuleSubjectNameMatchType")]
    public class tblEmailRuleSubjectNameMatchType
    {
        /// <summary>
        /// The rule set starts empty so rules can be added to a new instance without a null check.
        /// </summary>
        public tblEmailRuleSubjectNameMatchType()
        {
            tblEmailRules = new HashSet<tblEmailRule>();
        }

        /// <summary>
        /// Byte key matching the byte lEmailRuleSubjectNameMatchTypeID on tblEmailRule.
        /// </summary>
        [Key]
        public byte lEmailRuleSubjectNameMatchTypeID { get; set; }

        [StringLength(20)]
        [Required]
        public string sName { get; set; }


        public virtual ICollection<tblEmailRule> tblEmailRules { get; set; }

    }
}
