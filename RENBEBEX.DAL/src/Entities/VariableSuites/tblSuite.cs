/*
 * Maps one row of tblSuite: long and short names capped at 50 and 20 characters, an optional
 * sample type id and status, a comment of up to 1000 characters, five 100-character UDF strings,
 * and audit fields.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.VariableSuites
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
        /// The Computed option marks this flag as generated by the database on insert and update.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }

        /// <summary>
        /// Nullable, so a suite need not be tied to a sample type.
        /// </summary>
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
