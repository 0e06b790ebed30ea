/*
 * A data type with a required name and optional IDs tying it to a selection, folder, auto import,
 * site, source, sample type, email alert, threshold grid, suite and group. None of these IDs has a
 * navigation property.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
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
