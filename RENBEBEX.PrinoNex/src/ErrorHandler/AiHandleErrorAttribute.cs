/*
 * MVC error filter that sends action exceptions to Application Insights and then runs the standard
 * HandleErrorAttribute handling.
 */
namespace RENBEBEX.PrinoNex.ErrorHandler
{
    using System;
    using System.Web.Mvc;

    using Microsoft.ApplicationInsights;

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, Inherited = true, AllowMultiple = true)]
    public class AiHandleErrorAttribute : HandleErrorAttribute
    {
        /// <summary>
        /// Reports to Application Insights only when custom errors are enabled. The base handling
        /// is then called.
        /// </summary>
        public override void OnException(ExceptionContext filterContext)
        {
            if (filterContext != null
                && filterContext.HttpContext != null
                && filterContext.Exception != null
                && filterContext.HttpContext.IsCustomErrorEnabled)
            {
                // The parameterless TelemetryClient uses the default active telemetry
                // configuration.
                var clienttelemetry = new TelemetryClient();

                clienttelemetry.TrackException(filterContext.Exception);
            }

            // The base handling runs whether or not the exception was tracked, so error view
            // handling is unchanged.
            base.OnException(filterContext);
        }
    }
}
