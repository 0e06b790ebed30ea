/*
 * A custom export definition: its key and name, the stored procedure that produces it, the file
 * extension, quoting and header options, and an optional parent export ID.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblCustomExport")]
    public class tblCustomExport
    {
        [Key]
        public int lCustomExportID { get; set; }

        [StringLength(25)]
        public string sExportKey { get; set; }

        [StringLength(200)]
        public string sExportName { get; set; }

        [StringLength(1)]
        public string sLimitChar { get; set; }

        public int? lExportID { get; set; }

        [StringLength(50)]
        public string sIcon { get; set; }

        public bool? bOutputToApplication { get; set; }

        [StringLength(1000)]
        public string sStoredProcedure { get; set; }
        /// <summary>
        /// sExportExtension and sDoubleQuote are both required, with limits of 5 and 3 characters,
        /// so each must be set before validation passes.
        /// </summary>
        [Required]
        [StringLength(5)]
        public string sExportExtension { get; set; }

        [Required]
        [StringLength(3)]
        public string sDoubleQuote { get; set; }

        public bool bIncludeHeader { get; set; }

        public bool bRawOutput { get; set; }

        public int? lParentExportId { get; set; }

        public bool bIsStandard { get; set; }

        public bool bAllowOptionsHeaderOverride { get; set; }
    }
}
