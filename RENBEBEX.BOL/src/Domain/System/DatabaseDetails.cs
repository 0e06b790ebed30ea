using System;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.BOL.Domain.System
{
    /// <summary>
    /// Details of a database specified by integer Id as linked to a user via the tblDatabasesUser_link table.
    /// </summary>
    public class DatabaseDetails
    {
        /// <summary>
        /// The primary key of the tblDatabase_list table.
        /// </summary>
        [Required]
        public int Id { get; set; }

        /// <summary>
        /// Display name of the database.
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Server the database is hosted on.
        /// </summary>
        [Required]
        public string Server { get; set; }

        /// <summary>
        /// Name of the database.
        /// </summary>
        [Required]
        public string Database { get; set; }

        /// <summary>
        /// When the database details were last updated.
        /// </summary>
        public DateTime? DateUpdated { get; set; }

        /// <summary>
        /// Indicates whether the database has been deleted or not.
        /// </summary>
        [Required]
        public bool Deleted { get; set; }

        /// <summary>
        /// The version of the database.
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// If the database password is stored in plain text.
        /// </summary>
        public bool IsPlainText { get; set; }

        /// <summary>
        /// Username to connect to database.
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// Password for username.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Determines if windows authentication is used.
        /// </summary>
        public bool IsWinAuth { get; set; }

        /// <summary>
        /// Indicates if the database is at the correct version or not.
        /// </summary>
        public bool IsCurrentVersion { get; set; }

        /// <summary>
        /// Gets the current state of the database.
        /// </summary>
        /// <remarks>
        /// This can be adjusted before saving, which will persist the details. This should only be set internally, and it is the job of a client to present a meaningful UI.
        /// Functionality must not be based on this value, as it is based on the client location and may diverge as software and hardware are updated.
        /// </remarks>
        public CheckState State { get; internal set; }
    }
}
