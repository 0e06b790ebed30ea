namespace RENBEBEX.PrinoNex.AppCode
{
    using System;
    using System.Globalization;
    using System.Threading;
    using System.Web;
    using System.Web.SessionState;

    using RENBEBEX.BOL.Domain.Enums.Security;
    using RENBEBEX.BOL.Interfaces;
    using RENBEBEX.BOL.Interfaces.Managers.Security;
    using RENBEBEX.PrinoNex.Services;

    using Ninject;
    using Ninject.Web;

    /// <summary>
    /// The base page which provides common functionality for all ASP.NET web pages contained within the website.
    /// </summary>
    public class BasePageAll : PageBase
    {
        /// <summary>
        /// Repository for AQDD settings
        /// </summary>
        protected ISettings aqe = new BOL.Settings();

        /// <summary>
        /// Gets or sets UserPrincipalityFactory.
        /// </summary>
        /// <value>
        /// The user principality factory.
        /// </value>
        [Inject]
        public IUserPrincipalityFactory UserPrincipalityFactory { get; set; }

        /// <summary>
        /// Gets or sets FeatureCheckManager.
        /// </summary>
        /// <value>
        /// The feature check manager.
        /// </value>
        [Inject]
        public IFeatureCheckManager FeatureCheckManager { get; set; }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Runs on every Load, so each page view refreshes the stored expiry.
            this.Load += this.ResetSessionCache;

            // www.owasp.org/index.php/List_of_useful_HTTP_headers
            this.Response.AddHeader("Cache-Control", "no-cache, no-store, max-age=0, must-revalidate");
        }

        /// <summary>
        /// Get JavaScript Resource
        /// </summary>
        /// <returns>Resources (string) as Script file - with Versioning computed</returns>
        public static string GetJavaScriptResource()
        {
            return ResourceVersioning.RenderJs("~/js/ListResource.ashx?Culture=" + System.Threading.Thread.CurrentThread.CurrentCulture.Name).ToString();
        }

        public string GetSamplePointsJSONLink()
        {
            return ResourceVersioning.RenderJs("~/js/ListSamplePoints.ashx?DBID=" + this.aqe.CurrentDatabaseID.ToString() + "&lang=" + System.Threading.Thread.CurrentThread.CurrentCulture.Name).ToString();
        }

        public string GetVariablesJSONLink()
        {
            return ResourceVersioning.RenderJs("~/js/ListVariables.ashx?DBID=" + this.aqe.CurrentDatabaseID.ToString() + "&lang=" + System.Threading.Thread.CurrentThread.CurrentCulture.Name).ToString();
        }

        public string GetSourcesJSONLink()
        {
            return ResourceVersioning.RenderJs("~/js/ListSources.ashx?DBID=" + this.aqe.CurrentDatabaseID.ToString() + "&lang=" + System.Threading.Thread.CurrentThread.CurrentCulture.Name).ToString();
        }

        public string GetUnitsJSONLink()
        {
            return ResourceVersioning.RenderJs("~/js/ListUnits.ashx?DBID=" + this.aqe.CurrentDatabaseID.ToString() + "&lang=" + System.Threading.Thread.CurrentThread.CurrentCulture.Name).ToString();
        }

        public string GetSampleTypesJSONLink()
        {
            return ResourceVersioning.RenderJs("~/js/ListSampleTypes.ashx?DBID=" + this.aqe.CurrentDatabaseID.ToString() + "&lang=" + System.Threading.Thread.CurrentThread.CurrentCulture.Name).ToString();
        }

        public string GetResource(string sName)
        {
            return WebHelpers.GetResource(sName);
        }

        /// <summary>
        /// When ASP.NET creates a session it adds a 20 minute sliding expiration. 
        /// This means that if the user views a page, their session gets bumped up to 20 minutes.
        /// So if their session lasted 13 minutes,
        /// it will now last until 33 minutes unless they time outs and are expired.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs e</param>
        protected void ResetSessionCache(object sender, EventArgs e)
        {
            int iTimeout = this.Session.Timeout;
            // Stored as local wall time shifted by whole hours only, in invariant yyyy/MM/dd
            // HH:mm:ss format. For example, with UTC 10:00, an offset of +1 and a 20-minute
            // timeout, the stored time is 11:20:00.
            this.Session["Expiry"] = DateTime.UtcNow.AddHours(TimeZoneInfo.Local.GetUtcOffset(DateTime.UtcNow).Hours).AddMinutes(iTimeout).ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        protected bool HasAccessTo(params FeatureCode[] featureCodes)
        {
            var principalities = this.UserPrincipalityFactory.GetPrincipalities();

            // Blocks on the async check because Web Forms page code here is synchronous.
            return this.FeatureCheckManager.HasAccessAsync(principalities, featureCodes).GetAwaiter().GetResult();
        }
    }
}
