/*
 * Maps a suite row with long and short names, an optional sample-type id, audit fields, a status
 * byte and five user-defined text fields of up to 100 characters each.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblSuite")]
    public class tblSuite
    {
        [Key]
        public int lSuiteID { get; set; }

        [StringLength(50)]
        public string sLongName { get; set; }

        [StringLength(20)]
        public string sShortName { get; set; }

        public int lUpdateUserID { get; set; }

        public DateTime? dtUpdate { get; set; }

        [StringLength(1000)]
        public string sComment { get; set; }

        /// <summary>
        /// Computed by the database. It is never sent on insert or update and is read back after
        /// saving, so assigning it in code has no effect on the stored row.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }

        public int? lSampleTypeID { get; set; }

        public byte? lStatusID { get; set; }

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
