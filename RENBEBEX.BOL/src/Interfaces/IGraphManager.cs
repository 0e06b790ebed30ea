/*
 * Declares building graph data either for a dashboard widget with its settings or for a map from
 * graph settings alone.
 */
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.ClientData.Dashboards;
using RENBEBEX.BOL.ClientData.Dashboard.GraphWidget;
using RENBEBEX.BOL.ClientData.Dashboards.GraphWidget;

namespace RENBEBEX.BOL.Interfaces {
    public interface IGraphManager {
        GraphData GetData(DashboardWidget widget, GraphWidgetSettings settings);

        GraphData GetMapGraphData(GraphSettings graphSettings);
    }
}
