/*
 * Tags every Application Insights telemetry item with the ClientCode app setting, both as a global
 * Client property and as the cloud role name and instance.
 */
namespace RENBEBEX.PrinoNex.AppInsights
{

    public class TelemetryInitializer : ITelemetryInitializer
    {
        public void Initialize(ITelemetry telemetry)
        {
            telemetry.Context.GlobalProperties["Client"] = System.Configuration.ConfigurationManager.AppSettings["ClientCode"];

            telemetry.Context.Cloud.RoleInstance = System.Configuration.ConfigurationManager.AppSettings["ClientCode"];

            telemetry.Context.Cloud.RoleName = System.Configuration.ConfigurationManager.AppSettings["ClientCode"];
        }
    }
}
