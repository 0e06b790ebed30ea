using System;
using System.ComponentModel.DataAnnotations;
using RENBEBEX.BOL.Domain.Infrastructure;

namespace RENBEBEX.BOL.Domain.Databases
{
    /// <summary>
    /// Connection details for a database with validation attributes.
    /// </summary>
    public class DatabaseDetails
    {
        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        [Required]
        public int Id { get; set; }

        /// <summary>
        /// DB description
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Server name
        /// </summary>
        [Required]
        public string Server { get; set; }
       
        /// <summary>
        /// Database name
        /// </summary>
        [Required]
        public string Database { get; set; }

        /// <summary>
        /// Date last updated, this is a SQL datatype timestamp (UTC)
        /// </summary>
        public DateTime? DateUpdated { get; set; }

        /// <summary>
        /// If the database has been deleted or not
        /// </summary>
        [Required]
        public bool Deleted { get; set; }

        /// <summary>
        /// Plain or encrypted text
        /// </summary>
        public bool IsPlainText { get; set; }

        /// <summary>
        /// Username
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// Password
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Windows Authentication Mode
        /// </summary>
        public bool IsWinAuth { get; set; }

        /// <summary>
        /// Whether the database schema matches the running version, with the version text next to
        /// it.
        /// </summary>
        public bool IsCurrentVersion { get; set; }

        public string Version { get; set; }

        /// <summary>
        /// Result of the last check on this database.
        /// </summary>
        public CheckState State { get; set; }
    }
}
