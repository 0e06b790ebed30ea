using System;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.DAL.Gateway
{
    /// <summary>
    /// Help links added to the help pages of the system
    /// </summary>
    public class tblHelpLink
    {
        /// <summary>
        /// Primary key; sSource and sTarget are required, so a link cannot be saved without text
        /// and a target.
        /// </summary>
        [Key]
        public Int32 lHelpLinkID { get; set; }
        /// <summary>
        /// The text of the link
        /// </summary>
        [Required]
        public string sSource { get; set; }
        /// <summary>
        /// The description of the link
        /// </summary>
        public string sMessage { get; set; }
        /// <summary>
        /// The link url
        /// </summary>
        [Required]
        public string sTarget { get; set; }
    }
}
