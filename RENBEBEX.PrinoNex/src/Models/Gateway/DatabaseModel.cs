/*
 * Form model for a database connection entry, with validation on the display name, server,
 * database name, username and password.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;


namespace RENBEBEX.PrinoNex.Models.Gateway
{
    public class DatabaseModel
    {
        public int Id { get; set; }

        /// <summary>
        /// StringLength here and MaxLength below both cap these values at 100 characters.
        /// </summary>
        [Required]
        [StringLength(100)]
        public string DisplayName { get; set; }

        [Required]
        [StringLength(100)]
        public string ServerName { get; set; }


        [Required]
        [StringLength(100)]
        public string DatabaseName { get; set; }

        [Required]
        [MaxLength(100)]
        public string Username { get; set; }

        /// <summary>
        /// Password is required even when IsWinAuth is set, since the attribute has no condition.
        /// </summary>
        [Required]
        [MaxLength(100)]
        public string Password { get; set; }

        [Required]
        public bool IsWinAuth { get; set; }   
        
        public string AdminEmail { get; set; }

        public string ConnectionOptions { get; set; }

        public DateTime? LastUpdated { get; set; }

        public bool? Deleted { get; set; }

        public double Version { get; set; }

        public bool IsPlainText { get; set; }
    }
}
