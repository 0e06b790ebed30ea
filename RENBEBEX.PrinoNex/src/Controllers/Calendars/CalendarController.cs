/*
 * Serves the calendar page, handing the view the current database id from the injected settings
 * through ViewBag; the class is gated by role and feature attributes, and the single GET action
 * does no other work.
 */
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.BOL.Domain.Enums.Security;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.Calendars
{
    [Route("calendar")]
    [RoleAuthorize(Role.MajorPlanning)]
    [FeatureAuthorize(FeatureCode.Calendars)]
    public class CalendarController : BaseController
    {
        private readonly ISettings _settings;

        public CalendarController(ISettings settings)
        {
            _settings = settings;
        }

        [HttpGet("")]
        public ActionResult Index()
        {
            // The id is nullable in settings and is passed unchanged, so the view may receive null
            // when no database is current.
            ViewBag.DatabaseId = _settings.CurrentDatabaseID;
            return View();
        }
    }
}
