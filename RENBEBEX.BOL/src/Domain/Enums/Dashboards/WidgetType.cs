/*
 * Dashboard widget kinds with explicit values 1–12 and None as 0.
 */
namespace RENBEBEX.BOL.Domain.Enums.Dashboards;

public enum WidgetType
{
    None = 0,
    Graph = 1,
    RecentActivity = 2,
    SystemAlerts = 3,
    ServiceStatus = 4,
    OperationalSummary = 5,
    Reports = 6,
    Mapping = 7,
    ObligationStatus = 8,
    ImportSummary = 9,
    Table = 10,
    Text = 11,
    Photo = 12,
}
