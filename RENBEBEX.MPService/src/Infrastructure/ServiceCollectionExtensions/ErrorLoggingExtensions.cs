/*
 * Adds ELMAH error logging, which stores each captured error as an XML file under the relative
 * folder ./ElmahLogs.
 */
using ElmahCore.Mvc;

namespace RENBEBEX.MPService.Infrastructure.ServiceCollectionExtensions
{
    public static class ErrorLoggingExtensions
    {
        public static IServiceCollection AddErrorLogging(this IServiceCollection services)
        {
            services.AddElmah<ElmahCore.XmlFileErrorLog>(options =>
            {
                options.LogPath = "./ElmahLogs";
            });
            return services;
        }
    }
}
