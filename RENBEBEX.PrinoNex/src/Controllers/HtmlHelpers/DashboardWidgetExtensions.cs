/*
 * Reads a dashboard widget's JSON Settings string into DashboardWidgetCommonSettings, returning a
 * default instance when the widget is null or has no settings.
 */
using RENBEBEX.BOL.ClientData.Dashboards;
using Newtonsoft.Json;

namespace RENBEBEX.PrinoNex.Controllers.HtmlHelpers
{
    public static class DashboardWidgetExtensions
    {
        public static DashboardWidgetCommonSettings ConvertSettings(this DashboardWidget widget)
        {
            if (widget is null || string.IsNullOrEmpty(widget.Settings))
            {
                return new DashboardWidgetCommonSettings();
            }

            return JsonConvert.DeserializeObject<DashboardWidgetCommonSettings>(widget.Settings);
        }
    }
}
