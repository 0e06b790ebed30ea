/*
 * Carries a widget's title and settings, with optional database, data-widget and dashboard ids and
 * setup and removal flags.
 */
using Newtonsoft.Json.Linq;

namespace RENBEBEX.PrinoNex.Models.Requests.Dashboards
{
    public class WidgetSettingsRequest
    {
        /// <summary>
        /// Required, so every object initializer must set Title.
        /// </summary>
        public required string Title { get; set; }

        public int? DatabaseId { get; set; }

        /// <summary>
        /// Settings is an untyped JSON object, so its shape is not fixed by this class.
        /// </summary>
        public JObject Settings { get; set; }

        public int? DataWidgetId { get; set; }

        public bool IsSetup { get; set; }

        public int? DashboardId { get; set; }

        public bool? RemoveAfter { get; set; }
    }
}
