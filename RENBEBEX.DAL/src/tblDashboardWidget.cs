/*
 * Maps one chart widget of a dashboard, stored in tblDashboardWidget_deprecated. It holds the
 * chart type and title, size, filter lists kept as strings, an optional date range and settings,
 * and links to its tblDashboard, tblSelection and tblUser.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblDashboardWidget_deprecated")]
    public partial class tblDashboardWidget
    {
        [Key]
        public int lDashboardWidgetID { get; set; }
        public int lDashboardID { get; set; }
        public int lSelectionID { get; set; }
        /// <summary>
        /// Required, so validation rejects a null, empty or whitespace-only chart type.
        /// </summary>
        [Required]
        public string sChartType { get; set; }
        public string sChartTitle { get; set; }
        public string sChartTypeSubType { get; set; }
        /// <summary>
        /// Width and height are strings of at most 20 characters, not numbers.
        /// </summary>
        [StringLength(20)]
        public string sWidth { get; set; }
        [StringLength(20)]
        public string sHeight { get; set; }
        public string sSamplePoints { get; set; }
        public string sVariables { get; set; }
        public string sSources { get; set; }
        public string sSampleTypes { get; set; }
        public Nullable<System.DateTime> dtStart { get; set; }
        public Nullable<System.DateTime> dtEnd { get; set; }
        public string sSetting { get; set; }
        /// <summary>
        /// Mapped to a column of database type xml rather than plain text.
        /// </summary>
        [Column(TypeName = "xml")]
        public string sXMLSettings { get; set; }
        public Nullable<int> lOrderID { get; set; }
        public System.DateTime dtUpdate { get; set; }
        public int lUpdateUserID { get; set; }
        /// <summary>
        /// An int flag, typed like bDeleted on tblDashboard.
        /// </summary>
        public int bDeleted { get; set; }
    
        public virtual tblDashboard tblDashboard { get; set; }
        public virtual tblSelection tblSelection { get; set; }
        public virtual tblUser tblUser { get; set; }
    }
}
