/*
 * Maps old page URLs, mostly .aspx ones, to their current routes with plain redirects and no
 * lookups. The login, field and compliance redirects carry AllowAnonymous, so they answer before
 * sign-in. This class derives from Controller rather than BaseController.
 */
namespace RENBEBEX.PrinoNex.Controllers
{
    using Microsoft.AspNetCore.Authorization;
    using Microsoft.AspNetCore.Mvc;

    public class AspxController : Controller
    {
        /// <summary>
        /// Two routes share one redirect target, so "Home" and "members/Home.aspx" both land on
        /// /Pages/Selections.
        /// </summary>
        [HttpGet("Home")]
        [HttpGet("members/Home.aspx")]
        public IActionResult RedirectFromOldDatasetsPage() => this.Redirect("/Pages/Selections");

        [HttpGet("members/Default.aspx")]
        public ActionResult RedirectFromOldDataAnalysisPage() => this.Redirect("/DataAnalysis");

        [HttpGet("Default.aspx")]
        [HttpGet("Home.aspx")]
        public ActionResult RedirectFromOldDefaultPages() => this.Redirect("/Redirect/Homepage");

        [AllowAnonymous]
        [HttpGet("m/{*.}")]
        public ActionResult RedirectFromOldFieldPage() => this.Redirect("/field/index.html");

        [AllowAnonymous]
        [HttpGet("login/login.aspx")]
        public ActionResult RedirectFromOldLoginPage() => this.Redirect("/signin");

        [AllowAnonymous]
        [HttpGet("members/ComplianceWebForm.aspx")]
        public ActionResult RedirectFromOldCompliancePage() => this.Redirect("/ControlPanel/Thresholds");

        [HttpGet("EmailProcessor/MPEmails")]
        [HttpGet("EmailProcessor/Emails")]
        public IActionResult RedirectFromOldEmailImporterPage() => this.Redirect("/DataEntry/emailimporter");
    }
}
