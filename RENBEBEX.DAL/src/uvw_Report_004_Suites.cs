/*
 * Maps a report source that pairs each variable with its optional suite, for Entity Framework.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    public class uvw_Report_004_Suites
    {
        /// <summary>
        /// This is the only key, and DatabaseGeneratedOption.None stops Entity Framework from
        /// treating a single int key as an identity column, so the values must come from the
        /// source.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Variable_ID { get; set; }

        [StringLength(1000)]
        public string Variable_Long_Name { get; set; }

        [StringLength(1000)]
        public string Variable_Short_Name { get; set; }

        [StringLength(50)]
        public string Unit { get; set; }

        public int? Suite_ID { get; set; }

        [StringLength(50)]
        public string Suite_Long_Name { get; set; }

        [StringLength(20)]
        public string Suite_Short_Name { get; set; }

        [StringLength(1000)]
        public string Suite_Comment { get; set; }
    }
}
