/*
 * Shows the error page for a status code, together with the path that failed when the status code
 * pages middleware ran the request again.
 */
using RENBEBEX.BOL.Domain.Exceptions.Api;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.ViewModels.Errors;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Diagnostics;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers
{
	[Route("Error")]
	[RedirectAjax]
	[AllowAnonymous]
	public class ErrorController : BaseController
	{
		[Route("")]
		public ActionResult Error(int? code)
		{
			// The feature is present only when the request was run again after a status code;
			// otherwise Href is empty. Embed is true when the user's identity has a non-empty
			// name.
			IStatusCodeReExecuteFeature feature = Request.HttpContext.Features.Get<IStatusCodeReExecuteFeature>();

			ErrorViewModel viewModel = new ErrorViewModel
			{
				Code = code,
				Href = feature?.OriginalPath ?? "",
				Embed = Request.HttpContext.User != null && Request.HttpContext.User.Identity != null && !string.IsNullOrEmpty(Request.HttpContext.User.Identity.Name) //use this for login status, but not in all cases
			};
			
			return View(viewModel);
		}
	}
}
