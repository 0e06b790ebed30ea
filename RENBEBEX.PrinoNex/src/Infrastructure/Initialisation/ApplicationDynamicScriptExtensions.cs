/*
 * Branches the pipeline so that requests whose path ends with "pageparameters.js" are handled only
 * by PageParametersMiddlewareResultHandler, while all other requests continue down the main
 * pipeline.
 */
using RENBEBEX.PrinoNex.Infrastructure.Middleware;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace RENBEBEX.PrinoNex.Infrastructure.Initialisation
{
    public static class ApplicationDynamicScriptExtensions
    {
        public static IApplicationBuilder UseDynamicScript(this IApplicationBuilder builder)
        {
            // The suffix test is case-sensitive, so a path ending in "PageParameters.js" does not
            // branch.
            builder.MapWhen(context => context.Request.Path.ToString().EndsWith("pageparameters.js"), appBranch =>
            {
                appBranch.UseMiddleware<PageParametersMiddlewareResultHandler>();
            });

            return builder;
        }
    }
}
