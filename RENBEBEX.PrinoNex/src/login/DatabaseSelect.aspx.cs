/*
 * Login-step page that either sends the user straight into a database or lets them pick one from a
 * drop-down. On first load it lists the user's databases and then tries query-string shortcuts
 * (DB, SELID, URL, View, coord) from most to least specific. Each LoginToDatabase overload checks
 * the requested ID against the bound drop-down and, when it matches, switches database and
 * redirects. If no shortcut applies, it redirects to NoAccess or auto-selects the single database;
 * otherwise it prepares the session and shows the list. Every redirect uses Redirect(url, false)
 * plus CompleteRequest and then returns, ending the request without an aborted thread.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.EF_Classes;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.PrinoNex.AppCode;
using Ninject;

namespace RENBEBEX.PrinoNex.login
{
    public class DatabaseSelect : Page
    {
        protected Literal lit1;
        protected Label Label1;
        protected DropDownList ddlDatabases;
        protected Button Button1;

        [Inject]
        public IUserPrincipalityFactory UserPrincipalityFactory { get; set; }

        [Inject]
        public IFeatureCheckManager FeatureCheckManager { get; set; }

        [Inject]
        public IUserConfigurationManager UserConfigurationManager { get; set; }

        /// <summary>
        /// Set on every Page_Load, so Button1_Click can use it because Page_Load runs before
        /// postback event handlers.
        /// </summary>
        private UserPrincipalities _userPrincipalities;
        private readonly ISettings _settings = new Settings();

        protected void Page_Load(object sender, EventArgs e)
        {
            _userPrincipalities = UserPrincipalityFactory.GetPrincipalities();
            // The async feature lookup is blocked on synchronously because Page_Load is
            // synchronous.
            var userFeatureAccess = FeatureCheckManager.GetUserFeatureAccessAsync(_userPrincipalities).GetAwaiter().GetResult();

            // Users with package _1006 are sent to administration on every request, postbacks
            // included, before any database logic runs.
            if (userFeatureAccess.HasPackage(PackageCode._1006))
            {
                Response.Redirect("~/administration", false);
                Context.ApplicationInstance.CompleteRequest();

                // The return is needed because CompleteRequest does not stop Page_Load from
                // continuing.
                return;
            }

            // The list binding and shortcuts run only on the first GET; a postback leaves the
            // drop-down as it was and lets Button1_Click act.
            if (!Page.IsPostBack)
            {
                var iDatabases = new List<tblDatabase>();
                var gw = new GatewayDatabase();
                iDatabases.AddRange(gw.ListDatabasesForWebUserAndRoles(User.Identity.Name));
                // The drop-down gets the list ordered by DatabaseName, while iDatabases keeps the
                // gateway's order for the checks below.
                var iDistinctDatabasesList = iDatabases.OrderBy(t => t.DatabaseName).Distinct();
                ddlDatabases.DataSource = iDistinctDatabasesList;
                ddlDatabases.DataBind();

                bool loggedIn = false;

                // Branches go from most to least specific, so for example ?DB=4&SELID=9 fails the
                // first test (no View and coord) and takes the second. An ID that is not in the
                // user's list makes LoginToDatabase return false and the page falls through.
                if (Request.QueryString["DB"] != null &&
                    int.TryParse(Request.QueryString["DB"], out var dbId) &&
                    Request.QueryString["SELID"] != null &&
                    int.TryParse(Request.QueryString["SELID"], out var selectionId) &&
                    Request.QueryString["View"] != null &&
                    Request.QueryString["coord"] != null)
                {
                    loggedIn = LoginToDatabase(_userPrincipalities, dbId, selectionId, Request.QueryString["View"], Request.QueryString["coord"]);
                }
                else if (Request.QueryString["DB"] != null &&
                         int.TryParse(Request.QueryString["DB"], out dbId) &&
                         Request.QueryString["SELID"] != null &&
                         int.TryParse(Request.QueryString["SELID"], out selectionId))
                {
                    loggedIn = LoginToDatabase(_userPrincipalities, dbId, selectionId);
                }
                else if (Request.QueryString["DB"] != null &&
                         int.TryParse(Request.QueryString["DB"], out dbId) &&
                         Request.QueryString["URL"] != null)
                {
                    loggedIn = LoginToDatabase(_userPrincipalities, dbId, Request.QueryString["URL"]);
                }
                else if (Request.QueryString["DB"] != null && int.TryParse(Request.QueryString["DB"], out dbId))
                {
                    loggedIn = LoginToDatabase(_userPrincipalities, dbId);
                }
                else if (Request.QueryString["DB"] == null && int.TryParse(Request.QueryString["SELID"], out selectionId))
                {
                    ChooseSelection(selectionId);
                    loggedIn = true;
                }

                if (loggedIn)
                {
                    return;
                }

                // No accessible database sends the user to the NoAccess message route.
                if (iDatabases.Count == 0)
                {
                    Response.Redirect(GetRouteUrl(new { controller = "Message", action = "NoAccess" }), false);
                    Context.ApplicationInstance.CompleteRequest();

                    return;
                }

                // Exactly one distinct database is picked automatically using the first entry, and
                // the user skips the selection screen.
                if (iDatabases.Distinct().Count() == 1)
                {
                    // If the user has only one database, select it automatically
                    // and skip the database screen.
                    _settings.CurrentDatabaseID = Convert.ToInt32(iDatabases[0].ID);
                    _settings.DataTypeMode = MP5OptionsManager.Load("DataTypeMode").sLocal;

                    WebHelpers.SetupSession(_settings);
                    _settings.SaveCookieIfChanged();
                    Response.Redirect("~/members/Default.aspx", false);
                    Context.ApplicationInstance.CompleteRequest();
                    return;
                }

                // With several databases, the session and cookie are prepared and the page renders
                // the drop-down for the user to choose.
                WebHelpers.SetupSession(_settings);
                _settings.SaveCookieIfChanged();
            }
        }

        /// <summary>
        /// Switches to the database with the given selection and opens the members page with SELID
        /// in the query. Returns false, doing nothing, when the ID is not among the drop-down
        /// values.
        /// </summary>
        private bool LoginToDatabase(UserPrincipalities userPrincipalities, int databaseId, int selectionId)
        {
            var loggedIn = false;
            ListItem li = ddlDatabases.Items.FindByValue(databaseId.ToString(CultureInfo.InvariantCulture));

            if (li != null)
            {
                RENBEBEX.PrinoNex.AppCode.WebHelpers.ChangeDatabase(UserPrincipalityFactory, userPrincipalities, databaseId, selectionId);

                Response.Redirect("~/members/Default.aspx?SELID=" + selectionId, false);
                Context.ApplicationInstance.CompleteRequest();

                loggedIn = true;
            }

            return loggedIn;
        }

        /// <summary>
        /// Switches database with no selection and opens the members home page; it is also the
        /// handler for the Select button.
        /// </summary>
        private bool LoginToDatabase(UserPrincipalities userPrincipalities, int databaseId)
        {
            var loggedIn = false;
            
            ListItem li = ddlDatabases.Items.FindByValue(databaseId.ToString(CultureInfo.InvariantCulture));
            if (li != null)
            {
                WebHelpers.ChangeDatabase(UserPrincipalityFactory, userPrincipalities, databaseId);

                Response.Redirect("~/members/Default.aspx", false);
                Context.ApplicationInstance.CompleteRequest();

                loggedIn = true;
            }

            return loggedIn;
        }

        /// <summary>
        /// Switches database and then goes to the requested relative URL; for example,
        /// reports/list.aspx becomes ~/reports/list.aspx, while /x or \x falls back to the members
        /// home page.
        /// </summary>
        private bool LoginToDatabase(UserPrincipalities userPrincipalities, int databaseId, string url)
        {
            var loggedIn = false;
           
            ListItem li = ddlDatabases.Items.FindByValue(databaseId.ToString(CultureInfo.InvariantCulture));
            if (li != null)
            {
                WebHelpers.ChangeDatabase(UserPrincipalityFactory, userPrincipalities, databaseId);
                Response.Redirect(IsAppRelativePath(url) ? "~/" + url : "~/members/Default.aspx", false);
                Context.ApplicationInstance.CompleteRequest();

                loggedIn = true;
            }

            return loggedIn;
        }

        /// <summary>
        /// True only for a non-empty string whose first character is not a slash, backslash,
        /// whitespace or control character, so the result is always appended under the application
        /// root.
        /// </summary>
        private static bool IsAppRelativePath(string url)
        {
            return !string.IsNullOrEmpty(url) &&
                   url[0] != '/' &&
                   url[0] != '\\' &&
                   !char.IsWhiteSpace(url[0]) &&
                   !char.IsControl(url[0]);
        }

        /// <summary>
        /// Same as the selection overload, but also carries View and coord through to the members
        /// page.
        /// </summary>
        private bool LoginToDatabase(UserPrincipalities userPrincipalities, int databaseId, int selectionId, string view, string coord)
        {
            var loggedIn = false;
        
            ListItem li = ddlDatabases.Items.FindByValue(databaseId.ToString(CultureInfo.InvariantCulture));
            if (li != null)
            {
                WebHelpers.ChangeDatabase(UserPrincipalityFactory, userPrincipalities, databaseId, selectionId);
                Response.Redirect(string.Format("~/members/Default.aspx?SELID={0}&View={1}&coord={2}", selectionId, view, coord), false);
                Context.ApplicationInstance.CompleteRequest();

                loggedIn = true;
            }
            return loggedIn;
        }

        /// <summary>
        /// The drop-down's selected value is parsed as the database ID. If that ID is not among the
        /// listed values, nothing happens and the page re-renders.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            LoginToDatabase(_userPrincipalities, int.Parse(ddlDatabases.SelectedValue, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Stores the selection for the user synchronously, refreshes session and cookie, then
        /// opens either the selection editor (Destination=EDIT) or the members page with that
        /// SELID.
        /// </summary>
        private void ChooseSelection(int lSelectionID)
        {
            AsyncHelper.RunSync(UserConfigurationManager.SetCurrentSelectionIdAsync(_userPrincipalities, lSelectionID));

            WebHelpers.SetupSession(_settings);
            _settings.SaveCookieIfChanged();

            if (Request.QueryString["Destination"] == "EDIT")
            {
                Response.Redirect("~/SelectionEditor", false);
                Context.ApplicationInstance.CompleteRequest();
                return;
            }

            Response.Redirect("~/members/Default.aspx?SELID=" + lSelectionID, false);
            Context.ApplicationInstance.CompleteRequest();
        }
    }
}
