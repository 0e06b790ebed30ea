/*
 * Names one parameter of a report widget stored procedure.
 */
namespace RENBEBEX.BOL.ClientData.Dashboard.ReportWidget
{
    public class ReportWidgetStoredProcedureParameters
    {
        public string Name { get; set; }
    }
}
