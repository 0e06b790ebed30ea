/*
 * Sends a request on the site's default route to the right page. Signed-in users go to the
 * homepage, and anyone else has their session wiped and goes to the sign-in page.
 */
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.SessionState;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.PrinoNex.AppCode;

namespace RENBEBEX.PrinoNex.Controllers
{
    [RoutePrefix("Default")]
    public class DefaultController : BaseController, IRequiresSessionState
    {
        private readonly ISettings _settings;
        private readonly HttpContextBase _contextBase;

        public DefaultController(ISettings settings, HttpContextBase contextBase)
        {
            _settings = settings;
            _contextBase = contextBase;
        }

        [HttpGet]
        [Route("")]
        public void Index()
        {
            //if this is authenticated and db is 0, then we don't have a licence for any db and just redirect to homepage
            if (User.Identity.IsAuthenticated && _settings.CurrentDatabaseID == 0)
            {
                // Redirect with endResponse false, plus CompleteRequest, skips the rest of the
                // pipeline without aborting the thread. The return stops the code below from
                // redirecting a second time.
                _contextBase.Response.Redirect("~/Redirect/homepage", false);
                _contextBase.ApplicationInstance.CompleteRequest();
                return;
            }
            
            if (User.Identity.IsAuthenticated)
            {
                // Session setup runs once per session, only while the UserChecked entry is still
                // unset.
                if (_contextBase.Session["UserChecked"] == null)
                {
                    WebHelpers.SetupSession(_settings);
                }
                _contextBase.Response.Redirect("~/Redirect/homepage", false);
                _contextBase.ApplicationInstance.CompleteRequest();
            }
            else
            {
                // Clears the stored values and ends the session, so nothing from it carries over
                // to the next sign-in.
                _contextBase.Session.Clear();
                _contextBase.Session.Abandon();
                _contextBase.Session.RemoveAll();
                _contextBase.Response.Redirect("~/signin", false);
                _contextBase.ApplicationInstance.CompleteRequest();
            }
        }
    }
}
