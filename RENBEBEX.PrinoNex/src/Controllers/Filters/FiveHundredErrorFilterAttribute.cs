/*
 * Replaces any unhandled Web API action exception with a 500 response whose JSON body is a
 * redirect to "/error", giving clients one uniform payload in place of exception details.
 */
using RENBEBEX.PrinoNex.Models;
using Newtonsoft.Json;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Web.Http.Filters;

namespace RENBEBEX.PrinoNex.Controllers.Filters
{
    public class FiveHundredErrorFilterAttribute : ExceptionFilterAttribute
    {
        public override void OnException(HttpActionExecutedContext context)
        {
            context.Response = new HttpResponseMessage(HttpStatusCode.InternalServerError);
            var response = new RedirectResponse<string>("/error");
            context.Response.Content = new StringContent(JsonConvert.SerializeObject(response), Encoding.UTF8, "application/json");
        }
    }
}
