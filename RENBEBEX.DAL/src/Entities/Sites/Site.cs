/*
 * Entity row for a site: names, x, y and z location, client and contact ids, address and phone
 * details, a permit number, five user-defined text fields, status, and the sample points that
 * belong to it through tblSamplePoints.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL.Entities.SamplePoints;


namespace RENBEBEX.DAL.Entities.Sites
{
    [Table("tblSite")]
    public partial class Site
    {
        public Site()
        {
            // The sample point set starts empty, so a new site can take points before any are
            // loaded.
            tblSamplePoints = new HashSet<tblSamplePoint>();
        }

        [Key]
        public int lSiteID { get; set; }

        [StringLength(50)]
        public string sLongName { get; set; }

        [StringLength(20)]
        public string sShortName { get; set; }

        public double? dLocX { get; set; }

        public double? dLocY { get; set; }

        public double? dLocZ { get; set; }

        [StringLength(50)]
        public string sClient { get; set; }

        /// <summary>
        /// A non-nullable int, while lPrimaryContactID and lTertiaryContactID below are nullable.
        /// </summary>
        public int lContactID { get; set; }

        public DateTime? dtUpdate { get; set; }

        /// <summary>
        /// Not nullable, so an unset update user is saved as 0.
        /// </summary>
        public int lUpdateUserID { get; set; }

        [StringLength(1000)]
        public string sComment { get; set; }

        /// <summary>
        /// Database-computed, so the value is read back after save and anything set in code is not
        /// written.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }

        [StringLength(100)]
        public string sAddress { get; set; }

        [StringLength(50)]
        public string sTown { get; set; }

        [StringLength(50)]
        public string sCounty { get; set; }

        [StringLength(50)]
        public string sCountry { get; set; }

        [StringLength(20)]
        public string sPostcode { get; set; }

        [StringLength(500)]
        public string sEmail { get; set; }

        [StringLength(50)]
        public string sPhone { get; set; }

        [StringLength(50)]
        public string sMobile { get; set; }

        [StringLength(100)]
        public string sPermitNumber { get; set; }

        [StringLength(100)]
        public string sUDF1 { get; set; }

        [StringLength(100)]
        public string sUDF2 { get; set; }

        [StringLength(100)]
        public string sUDF3 { get; set; }

        [StringLength(100)]
        public string sUDF4 { get; set; }

        [StringLength(100)]
        public string sUDF5 { get; set; }

        public int? lPrimaryContactID { get; set; }

        public int? lTertiaryContactID { get; set; }

        /// <summary>
        /// A byte, so status ids run from 0 to 255.
        /// </summary>
        public byte? lStatusID { get; set; }

        public int? lSpecialSiteCodeID { get; set; }

        public virtual ICollection<tblSamplePoint> tblSamplePoints { get; set; }
    }
}
