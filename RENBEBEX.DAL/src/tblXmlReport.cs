/*
 * Stores a report definition made up of its SQL text, a flag marking that text as a stored
 * procedure, and the report name and XSL value.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblXmlReport")]
    public class tblXmlReport
    {
        [Key]
        public int XmlReportKey { get; set; }
        public bool IsStoredProcedure { get; set; }
        /// <summary>
        /// Limited to 1000 characters, so longer query text fails validation.
        /// </summary>
        [Required]
        [StringLength(1000)]
        public string ReportSQL { get; set; }
        [Required]
        [StringLength(250)]
        public string ReportName { get; set; }
        [Required]
        [StringLength(250)]
        public string ReportXSL { get; set; }
    }
}
