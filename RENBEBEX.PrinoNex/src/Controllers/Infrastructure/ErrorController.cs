/*
 * Renders the shared error page for any caller, passing the status code, the originally requested
 * path and whether a named user is signed in.
 */
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.ViewModels.Errors;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Diagnostics;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.Infrastructure
{
    [RedirectAjax]
    [AllowAnonymous]
    [Route("Error")]
    public class ErrorController : BaseController
    {
        [Route("")]
        public ActionResult Error(int? code)
        {
            // The re-execute feature is present only when status code pages re-ran the request
            // here; on a direct visit it is null and Href becomes empty.
            var feature = Request.HttpContext.Features.Get<IStatusCodeReExecuteFeature>();

            var model = new ErrorViewModel()
            {
                Code = code,
                Href = feature?.OriginalPath ?? "",
                Embed = Request.HttpContext.User != null && Request.HttpContext.User.Identity != null && !string.IsNullOrEmpty(Request.HttpContext.User.Identity.Name)

            };

            return View(model);
        }
    }
}
