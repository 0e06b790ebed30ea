namespace RENBEBEX.DAL
{
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// lReportID is the only key, so EF tracks at most one structure row per report per context.
    /// </summary>
    public class tblHTMLReportStructure
    {
        /// <summary>
        /// Not database-generated: the caller must supply the ID of an existing report.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lReportID { get; set; }

        /// <summary>
        /// Section, group and part fields are all nullable, so a row may describe any one level.
        /// </summary>
        public int? lSectionID { get; set; }

        [StringLength(50)]
        public string sSectionName { get; set; }

        [StringLength(50)]
        public string sSectionDeterminand { get; set; }

        public int? lGroupID { get; set; }

        [StringLength(50)]
        public string sGroupName { get; set; }

        [StringLength(50)]
        public string sGroupDeterminand { get; set; }

        public int? lPartID { get; set; }

        public int? lOutputType { get; set; }

        [StringLength(50)]
        public string sOutputType { get; set; }
    }
}
