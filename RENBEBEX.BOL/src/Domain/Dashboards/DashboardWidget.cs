/*
 * Describes one widget on a dashboard: its grid position and size, refresh interval in minutes,
 * type, and settings kept as raw strings.
 */
#nullable enable
using RENBEBEX.BOL.Domain.Enums.Dashboards;

namespace RENBEBEX.BOL.Domain.Dashboards
{
    public class DashboardWidget
    {
        public int Id { get; set; }
        /// <summary>
        /// A plain int; nothing here checks it against any Dashboard's Widgets list.
        /// </summary>
        public int DashboardId { get; set; }
        public int? DatabaseId { get; set; }
        public string Title { get; set; } = string.Empty;
        public int? DataWidgetId { get; set; }
        public int Column { get; set; }
        public int Height { get; set; }
        public int Row { get; set; }
        public string? Settings { get; set; }
        public string? AdditionalSettings { get; set; }
        public int UpdateFrequencyInMinutes { get; set; }
        public int Width { get; set; }
        public WidgetType WidgetType { get; set; }
        public bool IsSetup { get; set; }
    }
}
