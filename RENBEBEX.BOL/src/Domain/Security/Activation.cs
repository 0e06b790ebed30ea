using System;

namespace RENBEBEX.BOL.Domain.Security
{
    /// <summary>
    ///  Represents an activation of the software on a given machine
    /// </summary>
    public class Activation
    {
        /// <summary>
        /// Unique ID of the activation
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// The date the software was activated
        /// </summary>
        public DateTime ActivatedOn { get; set; }

        /// <summary>
        /// The user who activated the software
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// The machine that the software was activated on
        /// </summary>
        public string MachineName { get; set; }

        /// <summary>
        /// The key that triggered this activation
        /// </summary>
        public LicenceKey LicenceKey { get; set; }
    }
}
