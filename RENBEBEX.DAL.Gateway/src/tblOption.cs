/*
 * Entity for an option that holds default, local and plural text of at most 50, 500 and 500
 * characters.
 */
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.DAL.Gateway
{
    public class tblOption
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public tblOption()
        {
        }

        /// <summary>
        /// Primary Key
        /// </summary>
        [Key]
        public int lOptionsID { get; set; }
        [StringLength(50)]
        public string sDefault { get; set; }
        [StringLength(500)]
        public string sLocal { get; set; }
        [StringLength(500)]
        public string sPlural { get; set; }
        /// <summary>
        /// Nullable, so an option may have no valid-settings row; the navigation property below is
        /// then null.
        /// </summary>
        public int? lOptionsValidSettingsID { get; set; }

        public virtual tblOptionsValidSetting tblOptionsValidSetting { get; set; }
    }
}
