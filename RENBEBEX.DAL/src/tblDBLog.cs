/*
 * Describes one row of the tblDBLog table: a required message of at most 1000 characters with a
 * timestamp, plus optional machine, process, error number, location, source, severity, user and
 * version strings and a parent ID.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblDBLog")]
    public partial class tblDBLog
    {
        /// <summary>
        /// No [Key] attribute is present, so ID acts as the key only through the Id naming
        /// convention.
        /// </summary>
        public int ID { get; set; }

        [Required]
        [StringLength(1000)]
        public string Message { get; set; }

        public DateTime Timestamp { get; set; }

        [StringLength(250)]
        public string? ComputerName { get; set; }

        [StringLength(50)]
        public string? ProcessName { get; set; }

        public int? ErrorNumber { get; set; }

        [StringLength(250)]
        public string? Location { get; set; }

        [StringLength(250)]
        public string? Source { get; set; }

        public int? Severity { get; set; }

        [StringLength(250)]
        public string? UserName { get; set; }

        public bool? bEmailedToRENBEBEX { get; set; }

        [StringLength(19)]
        public string? MP5Version { get; set; }

        [StringLength(19)]
        public string? DBVersion { get; set; }

        public int? ParentID { get; set; }
    }
}
