/*
 * Holds a widget's update frequency as a single setting.
 */
namespace RENBEBEX.BOL.ClientData.Dashboard
{
    public class DashboardWidgetCommonSettings
    {
        public int UpdateFrequency { get; set; }
    }
}
