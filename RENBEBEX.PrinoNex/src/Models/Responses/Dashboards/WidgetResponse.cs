/*
 * Describes one dashboard widget: its place and size in the grid, refresh interval, type and
 * settings.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Dashboards
{
    public class WidgetResponse
    {
        public int Id { get; set; }
        public string Title { get; set; } = string.Empty;
        /// <summary>
        /// Column, Row, Width and Height are plain ints with no range checks here.
        /// </summary>
        public int Column { get; set; }
        public int Height { get; set; }
        public int Row { get; set; }
        public int DatabaseId { get; set; }
        public int DashboardId { get; set; }
        public int UpdateFrequencyInMinutes { get; set; }
        public int Width { get; set; }
        public BOL.Domain.Enums.Dashboards.WidgetType WidgetType { get; set; }
        public bool IsSetup { get; set; }
        /// <summary>
        /// Typed as object, so any settings shape can be carried; readers must know the concrete
        /// type.
        /// </summary>
        public object? Settings { get; set; }
        public object? AdditionalSettings { get; set; }
    }
}
