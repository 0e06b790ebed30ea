/*
 * Copies a widget to a dashboard; the deleteSource flag also asks for the source widget to be
 * removed.
 */
namespace RENBEBEX.BOL.Interfaces.Managers
{
    public interface IDashboardWidgetCopyManager
    {
        void Copy(int sourceWidgetId, int destinationDashboardId, bool deleteSource);
    }
}
