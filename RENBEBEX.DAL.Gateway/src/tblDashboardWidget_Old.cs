/*
 * Maps a dashboard widget as an Entity Framework entity, holding dashboard, database and widget
 * ids, chart type and title, size as strings, free-text and XML settings, order, update time,
 * deleted flag and optional y-axis bounds, plus navigation to tblDashboard.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace RENBEBEX.DAL.Gateway
{
    public class tblDashboardWidget_Old
    {
        [Key]
        public int lDashboardWidgetID { get; set; }

        public int lDashboardID { get; set; }

        public int lDatabaseID { get; set; }


        public int lWidgetID { get; set; }

        [Required]
        public string sChartType { get; set; }

        public string sChartTitle { get; set; }
        public string sChartTypeSubType { get; set; }

        [StringLength(20)]
        public string sWidth { get; set; }

        [StringLength(20)]
        public string sHeight { get; set; }

        public string sSetting { get; set; }

        /// <summary>
        /// Mapped to an SQL xml column, so the stored text must be well-formed XML.
        /// </summary>
        [Column(TypeName = "xml")]
        public string sXMLSettings { get; set; }

        public int? lOrderID { get; set; }

        public DateTime dtUpdate { get; set; }

        public int bDeleted { get; set; }

        /// <summary>
        /// Nullable, so either y-axis bound can be left unset.
        /// </summary>
        public double? lYAxisMin { get; set; }

        public double? lYAxisMax { get; set; }
        public virtual tblDashboard tblDashboard { get; set; }

    }
}
