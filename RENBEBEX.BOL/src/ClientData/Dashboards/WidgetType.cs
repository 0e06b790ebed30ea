/*
 * Describes a kind of widget: default size, configuration string, minimum role, status, update
 * interval and renderer.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.ClientData.Dashboards
{
    public class WidgetType
    {
        /// <summary>
        /// These are renderer names; WidgetRenderer is a plain string, so nothing here forces it to
        /// match one of them.
        /// </summary>
        public const string GRAPH_RENDERER = "graph";
        public const string LIST_RENDERER = "list";
        public const string MAP_RENDERER = "map";

        public int Id { get; set; }
        public string Configuration { get; set; }
        public int DefaultHeight { get; set; }
        public int DefaultWidth { get; set; }
        public bool IsConfigurable { get; set; }
        public string MinimumRole { get; set; }
        public string Name { get; set; }
        public Status Status { get; set; }
        public int DefaultUpdateFrequencyInMinutes { get; set; }
        public string WidgetRenderer { get; set; }
    }

}
