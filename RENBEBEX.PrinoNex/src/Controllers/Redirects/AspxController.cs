/*
 * Redirects legacy page addresses, many of them old .aspx URLs, to their current locations. The
 * class has no route prefix, so each HttpGet template is matched from the site root, and several
 * templates can share one action. Only the field, login and compliance redirects carry
 * AllowAnonymous. The others follow whatever authorization applies by default.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.Redirects;

public class AspxController : Controller
{
    [HttpGet("Home")]
    [HttpGet("members/Home.aspx")]
    public IActionResult RedirectFromOldDatasetsPage()
    {
        return Redirect("/Pages/Selections");
    }


    [HttpGet("members/Default.aspx")]
    public ActionResult RedirectFromOldDataAnalysisPage()
    {
        return Redirect("/Pages/Data/analysis");
    }


    [HttpGet("Default.aspx")]
    [HttpGet("Home.aspx")]
    public ActionResult RedirectFromOldDefaultPages()
    {
        return Redirect("/Redirect/Homepage");
    }


    [AllowAnonymous]
    [HttpGet("m/{*.}")]
    public ActionResult RedirectFromOldFieldPage()
    {
        return Redirect("/field/index.html");
    }


    [AllowAnonymous]
    [HttpGet("login/login.aspx")]
    public ActionResult RedirectFromOldLoginPage()
    {
        return Redirect("/signin");
    }


    [AllowAnonymous]
    [HttpGet("members/ComplianceWebForm.aspx")]
    public ActionResult RedirectFromOldCompliancePage()
    {
        return Redirect("/ControlPanel/Thresholds");
    }
        
        
    [HttpGet("EmailProcessor/MPEmails")]
    [HttpGet("EmailProcessor/Emails")]
    public IActionResult RedirectFromOldEmailImporterPage()
    {
        return Redirect("/DataEntry/emailimporter");
    }


    [HttpGet("ActionPlans")]
    [HttpGet("ActionPlans/Index")]
    public IActionResult RedirectFromOldActionPlansPage()
    {
        return Redirect("/ControlPanel/ActionCentre/ActionPlans");
    }


    /// <summary>
    /// Because of the int constraint, a non-numeric id does not match this route. A matching id is
    /// copied into the new path, so ActionPlans/MPBreaches/42 goes to
    /// /Pages/Selections/actioncentre/breaches/42.
    /// </summary>
    [HttpGet("ActionPlans/MPBreaches/{selectionId:int}")]
    public IActionResult RedirectFromOldActionPlanBreachesPage(int selectionId)
    {
        return Redirect($"/Pages/Selections/actioncentre/breaches/{selectionId}");
    }


    [HttpGet("ActionPlans/MPSiteActionPlans/{selectionId:int}")]
    public IActionResult RedirectFromOldActionPlanNonDataboundPage(int selectionId)
    {
        return Redirect($"/Pages/Selections/actioncentre/nondatabound/{selectionId}");
    }


    
    [HttpGet("Dashboard")]
    [HttpGet("Dashboard/Index")]
    [HttpGet("Dashboard/Index/{dashboardId:int}")]
    public IActionResult RedirectFromOldDashboardPage(int? dashboardId)
    {
        // Only the third template binds dashboardId. Dashboard and Dashboard/Index leave it null
        // and go to the dashboard list instead of a single dashboard.
        if (dashboardId.HasValue)
        {
            return Redirect($"/Pages/dashboard/{dashboardId}");
        }
        return Redirect("/Pages/dashboard");
    }
}
