using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL.Gateway.Entities.Identity;

namespace RENBEBEX.DAL.Gateway
{
    /// <summary>
    /// Favourite options for a particular user to be displayed on the left hand column of the home page
    /// </summary>
    [Table("tblUserHomepageFavourite")]
    public class tblUserHomepageFavourite
    {
        /// <summary>
        /// Not the key; the key is lUserHomepageFavouriteId below. A user can have many rows, one
        /// for each database and selection.
        /// </summary>
        public Guid UserId { get; set; }
        /// <summary>
        /// Which database this setting refers to
        /// </summary>
        public int lDatabaseID { get; set; }
        /// <summary>
        /// The id of the display option the setting refers to (Settings - e.g History, Sampling - Sample Type)
        /// </summary>
        public int lSelectionID { get; set; }
        /// <summary>
        /// The display text of the option
        /// </summary>
        [Required]
        [StringLength(50)]
        public string sSelectionDisplayName { get; set; }
        /// <summary>
        /// Background colour to use on the option display
        /// </summary>
        [Required]
        [StringLength(20)]
        public string sBackgroundColor { get; set; }
        /// <summary>
        /// A description for the selection
        /// </summary>
        public string sDescription { get; set; }
        /// <summary>
        /// A short splash of text to show, usually a number, to show on the option button e.g. Some text with 3
        /// </summary>
        [StringLength(20)]
        public string sIcon { get; set; }
        /// <summary>
        /// Primary Key
        /// </summary>
        [Key]
        public int lUserHomepageFavouriteId { get; set; }

        /// <summary>
        /// Navigation property.  A user has many favourites
        /// </summary>
        public virtual AspNetUser AspNetUsers { get; set; }
    }
}
