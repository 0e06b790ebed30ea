/*
 * Serves the calendar page at /calendar to client admins who have the calendar feature. It passes
 * the current database id to the view through ViewBag.
 */
namespace RENBEBEX.PrinoNex.Controllers
{
    using BOL.Domain.Enums.Security;
    using BOL.Interfaces;
    using RENBEBEX.PrinoNex.Attributes;
    using Microsoft.AspNetCore.Mvc;

    [RoleAuthorize(Role.ClientAdmin)]
    [Route("calendar")]
    [FeatureAuthorize(FeatureCode.AppCalendar)]
    public class CalendarController : BaseController
    {
        private readonly ISettings _settings;

        public CalendarController(ISettings settings)
        {
            this._settings = settings;
        }

        [HttpGet("")]
        public ActionResult Index()
        {
            // The value is passed to the view as is, so it is null when no database is set.
            this.ViewBag.DatabaseId = this._settings.CurrentDatabaseID;

            return this.View();
        }
    }
}
