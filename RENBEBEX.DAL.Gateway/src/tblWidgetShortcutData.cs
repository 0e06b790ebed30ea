using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway
{
    /// <summary>
    /// A miniature dataset created from the Quick Dataset wizard to display on the dashboard
    /// </summary>
    [Table("tblWidgetShortcutData")]
    public class tblWidgetShortcutData
    {
        /// <summary>
        /// sLatestFile is required, so a shortcut cannot be saved until its JSON data exists.
        /// </summary>
        [Key]
        public int lShortcutDataId { get; set; }
        /// <summary>
        /// The name of the dataset
        /// </summary>
        [Required]
        [StringLength(255)]
        public string sName { get; set; }
        /// <summary>
        /// The data created from this shortcut, in json file format. This is used to be displayed after it has been created without having to requery the database
        /// </summary>
        [Required]
        public string sLatestFile { get; set; }
        /// <summary>
        /// The id of the dataset this shortcut is based on
        /// </summary>
        public int lDatasetId { get; set; }
        /// <summary>
        /// The id of the widget this dataset belongs to
        /// </summary>
        public int lDashboardWidgetId { get; set; }
        /// <summary>
        /// The database this shortcut belongs to
        /// </summary>
        public int lDatabaseId { get; set; }
        /// <summary>
        /// The position of the widget within the order of widgets on the dashboard
        /// </summary>
        public int lOrder { get; set; }
        /// <summary>
        /// Navigation property - the widget this shortcut belongs to
        /// </summary>
        public virtual tblDashboardWidget tblDashboardWidget { get; set; }
        /// <summary>
        /// Navigation property - the database this shortcut belongs to
        /// </summary>
        public virtual tblDatabase tblDatabase { get; set; }
    }
}
