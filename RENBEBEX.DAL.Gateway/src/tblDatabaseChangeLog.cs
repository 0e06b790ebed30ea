/*
 * Entity for tblDatabaseChangeLog: each row records one event on a named database object, with its
 * SQL text, time and login.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Gateway
{
    [Table("tblDatabaseChangeLog")]
    public class tblDatabaseChangeLog
    {
        [Key]
        public int LogId { get; set; }

        [Required]
        [StringLength(256)]
        public string DatabaseName { get; set; }

        [Required]
        [StringLength(50)]
        public string EventType { get; set; }

        [Required]
        [StringLength(256)]
        public string ObjectName { get; set; }

        [Required]
        [StringLength(25)]
        public string ObjectType { get; set; }

        /// <summary>
        /// Required but with no StringLength, so the model puts no length limit on the command
        /// text.
        /// </summary>
        [Required]
        public string SqlCommand { get; set; }

        /// <summary>
        /// Non-nullable, so an unset value is default(DateTime) rather than null.
        /// </summary>
        public DateTime EventDate { get; set; }

        [Required]
        [StringLength(256)]
        public string LoginName { get; set; }

    }
}
