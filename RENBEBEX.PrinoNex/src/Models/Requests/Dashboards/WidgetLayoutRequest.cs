/*
 * Gives one widget's grid placement: its id, the row and column it starts at, and its width and
 * height.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Dashboards
{
    public class WidgetLayoutRequest
    {
        public int Id { get; set; }

        public int Column { get; set; }

        public int Height { get; set; }

        public int Row { get; set; }

        public int Width { get; set; }
    }
}
