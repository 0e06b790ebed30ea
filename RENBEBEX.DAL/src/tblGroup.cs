/*
 * Maps tblGroup: a group with long and short names, site, comment, status, optional contact and
 * five user-defined text fields of up to 100 characters each.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblGroup")]
    public partial class tblGroup
    {
        [Key]
        public int lGroupID { get; set; }

        [StringLength(50)]
        public string? sLongName { get; set; }

        [StringLength(20)]
        public string? sShortName { get; set; }

        /// <summary>
        /// lSiteID, lUpdateUserID and dtUpdate are not nullable; left unset they are sent as 0, 0
        /// and DateTime.MinValue.
        /// </summary>
        public int lSiteID { get; set; }

        public int lUpdateUserID { get; set; }

        public DateTime dtUpdate { get; set; }

        [StringLength(1000)]
        public string? sComment { get; set; }

        /// <summary>
        /// Computed by the database, so changes made to it in code are not written back.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }

        public byte? lStatusID { get; set; }

        public int? lContactID { get; set; }

        [StringLength(100)]
        public string? sUDF1 { get; set; }

        [StringLength(100)]
        public string? sUDF2 { get; set; }

        [StringLength(100)]
        public string? sUDF3 { get; set; }

        [StringLength(100)]
        public string? sUDF4 { get; set; }

        [StringLength(100)]
        public string? sUDF5 { get; set; }
    }
}
