/*
 * Names a report stored procedure and lists its parameters; Params starts null.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.ClientData.Dashboard.ReportWidget
{
    public class ReportWidgetStoredProcedureConfiguration
    {
        public string Name { get; set; }

        public List<ReportWidgetStoredProcedureParameters> Params { get; set; }
    }
}
