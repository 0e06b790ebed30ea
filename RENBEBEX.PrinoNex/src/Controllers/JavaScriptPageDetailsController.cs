/*
 * Renders a view with the current culture, UI language, current database id and MP5UserID, read
 * from the current thread and a newly created Settings object.
 */
using RENBEBEX.BOL;
using RENBEBEX.PrinoNex.Models.ViewModels;
using System.Threading;
using System.Web.Mvc;

namespace RENBEBEX.PrinoNex.Controllers
{
    public class JavaScriptPageDetailsController : Controller
    {
        public ActionResult PageDetails()
        {
            var settings = new Settings();
            var details = new PageDetails();
            details.Culture = Thread.CurrentThread.CurrentCulture.Name;
            details.Lang = Thread.CurrentThread.CurrentUICulture.Name;
            details.DatabaseID = settings.CurrentDatabaseID;
            details.MP5UserID = settings.MP5UserID;

            return View(details);
        }
    }
}
