/*
 * Describes a kind of dashboard widget: configuration text, default size and refresh interval,
 * minimum role, status and renderer.
 */
namespace RENBEBEX.BOL.ClientData.Dashboard
{
    public class WidgetType
    {
        /// <summary>
        /// Renderer keys for graph, list and map widgets.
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

        public BOL.Enums.Status Status { get; set; }

        public int DefaultUpdateFrequencyInMinutes { get; set; }

        public string WidgetRenderer { get; set; }
    }
}
