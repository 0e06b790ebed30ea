/*
 * Maps tblDataType, a named record that can point, through optional ids, to many other tables such
 * as a selection, site, source or threshold grid. Any of those ids may be null, and
 * bUpdateInProgress is a nullable flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Datums
{
    [Table("tblDataType")]
    public class tblDataType
    {
        [Key]
        public int lDataTypeID { get; set; }

        [Required]
        [StringLength(250)]
        public string sName { get; set; }

        public int? lSelectionID { get; set; }

        public int? lSelectionFolderID { get; set; }

        public int? lAutoImportID { get; set; }

        public int? lSiteID { get; set; }

        public int? lSourceID { get; set; }

        public int? lSampleTypeID { get; set; }

        public int? lEmailAlertID { get; set; }

        public int? lThresholdGridID { get; set; }

        public int? lSuiteID { get; set; }

        public int? lGroupID { get; set; }

        public bool? bUpdateInProgress { get; set; }
    }
}
