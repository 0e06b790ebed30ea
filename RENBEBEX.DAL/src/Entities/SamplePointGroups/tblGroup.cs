/*
 * Maps tblGroup, a named group under one site, since lSiteID is not nullable. A group has a short
 * and a long name, an optional contact, five user-defined text fields and update stamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.SamplePointGroups
{
    [Table("tblGroup")]
    public class tblGroup
    {
        [Key]
        public int lGroupID { get; set; }

        [StringLength(50)]
        public string sLongName { get; set; }

        [StringLength(20)]
        public string sShortName { get; set; }

        public int lSiteID { get; set; }

        public int lUpdateUserID { get; set; }

        public DateTime dtUpdate { get; set; }

        [StringLength(1000)]
        public string sComment { get; set; }

        /// <summary>
        /// Computed: Entity Framework does not write it and rereads it after saving, so setting it
        /// here does not mark the group deleted.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }

        public byte? lStatusID { get; set; }

        public int? lContactID { get; set; }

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
    }
}
