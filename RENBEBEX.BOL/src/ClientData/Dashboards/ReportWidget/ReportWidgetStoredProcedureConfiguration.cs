/*
 * Names a stored procedure and the list of parameter names passed with it; neither the list nor
 * the names get defaults.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.ClientData.Dashboards.ReportWidget
{
    public class ReportWidgetStoredProcedureConfiguration
    {
        public string Name { get; set; }
        public List<ReportWidgetStoredProcedureParameters> Params { get; set; }
    }

    public class ReportWidgetStoredProcedureParameters
    {
        public string Name { get; set; }
    }
}
