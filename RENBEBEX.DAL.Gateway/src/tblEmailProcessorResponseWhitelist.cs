/*
 * Entity for tblEmailProcessorResponseWhitelist: rows of optional email addresses, up to 200
 * characters each, keyed by an int id.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Gateway
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tblEmailProcessorResponseWhitelist")]
    public class tblEmailProcessorResponseWhitelist
    {
        [Key]
        public int lEmailProcessorResponseWhitelistID { get; set; }

        [StringLength(200)]
        public string? sEmailAddress { get; set; }

    }
}
