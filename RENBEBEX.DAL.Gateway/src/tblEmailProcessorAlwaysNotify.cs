/*
 * Entity for tblEmailProcessorAlwaysNotify: rows of optional email addresses of up to 200
 * characters, each keyed by its own int id.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Gateway
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tblEmailProcessorAlwaysNotify")]
    public class tblEmailProcessorAlwaysNotify
    {
        [Key]
        public int lEmailProcessorAlwaysNotifyID { get; set; }

        [StringLength(200)]
        public string? sEmailAddress { get; set; }

    }
}
