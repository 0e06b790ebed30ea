/*
 * Places one widget on a dashboard by row, column, width and height, with its type, title,
 * settings string, refresh interval in minutes and optional database and data widget ids.
 */
namespace RENBEBEX.BOL.ClientData.Dashboard
{
    public class DashboardWidget
    {
        public int Id { get; set; }

        public int DashboardId { get; set; }

        public int? DatabaseId { get; set; }

        public int? DataWidgetId { get; set; }

        public int Column { get; set; }

        public int Height { get; set; }

        public int Row { get; set; }

        public string Settings { get; set; }

        public string Title { get; set; }

        public int UpdateFrequencyInMinutes { get; set; }

        public int Width { get; set; }

        public int WidgetTypeId { get; set; }

        public bool Setup { get; set; }
    }
}
