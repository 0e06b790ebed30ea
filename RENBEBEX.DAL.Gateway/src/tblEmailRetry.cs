/*
 * Entity for tblEmailRetry: an object type and id pair, as on tblEmail, with a byte attempt count
 * and an optional delay in minutes.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;
using System.Text.Json.Serialization;

namespace RENBEBEX.DAL.Gateway
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tblEmailRetry")]
    public class tblEmailRetry
    {
        [Key]
        public int lEmailRetryID { get; set; }

        public int lObjectTypeID { get; set; }

        public int lObjectID { get; set; }

        public byte yAttempt { get; set; }

        public int? lDelayMinutes { get; set; }

       
    }
}
