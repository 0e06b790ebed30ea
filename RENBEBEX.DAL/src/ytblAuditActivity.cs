/*
 * Maps the ytblAuditActivity table, one row per audit entry with its date, user ID and name, code
 * and text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("ytblAuditActivity")]
    public partial class ytblAuditActivity
    {
        [Key]
        public int AuditActivityKey { get; set; }

        public DateTime AuditDate { get; set; }

        public int UserId { get; set; }

        /// <summary>
        /// Required with StringLength makes validation reject null or empty names and names over 50
        /// characters.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string UserName { get; set; }

        [Required]
        [StringLength(10)]
        public string AuditCode { get; set; }

        [Required]
        [StringLength(128)]
        public string AuditText { get; set; }
    }
}
