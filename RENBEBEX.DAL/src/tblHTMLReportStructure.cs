namespace RENBEBEX.DAL
{
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel.DataAnnotations;
    using Microsoft.EntityFrameworkCore;

    /// <summary>
    /// A report has several layout rows under one lReportID and the other columns are nullable,
    /// so no column set identifies a row; it is keyless: every row materialises as its own entity.
    /// </summary>
    [Keyless]
    public class tblHTMLReportStructure
    {
        /// <summary>
        /// Not database-generated: the caller must supply the ID of an existing report.
        /// </summary>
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
