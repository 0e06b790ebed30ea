/*
 * Sends every request for this page on to the error page URL held in the ErrorPage app setting.
 */
using System;
using RENBEBEX.Reports.Infrastructure;

namespace RENBEBEX.Reports
{
    public partial class Error : System.Web.UI.Page
    {
        protected override void OnInit(EventArgs e)
        {
            var settingsConfiguration = new SettingsConfiguration();
            Response.Redirect(settingsConfiguration.ErrorPage(), true);
        }
    }
}
