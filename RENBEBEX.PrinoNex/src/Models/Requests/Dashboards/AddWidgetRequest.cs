/*
 * Describes a widget to add: its type id, a title and a configuration string, both strings
 * defaulting to empty.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Dashboards
{
    public class AddWidgetRequest
    {
        public int WidgetTypeId { get; set; }

        public string Title { get; set; } = string.Empty;

        public string Configuration { get; set; } = string.Empty;
    }
}
