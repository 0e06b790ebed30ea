/*
 * Code-behind for the main Web Forms master page. Page_Init picks or creates an anti-XSRF token
 * from a cookie and subscribes to the page's PreLoad, where the token and user name are stored in
 * view state on first load and compared on every postback. PreLoad also loads the user
 * principalities that the sidebar and user-area helpers pass to BaseLayoutController. Page_Load
 * bounces plain-HTTP requests to HTTPS when forms authentication requires SSL, and the remaining
 * helpers return markup, view models or a CSS class for the page to render.
 */
using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Services;
using RENBEBEX.PrinoNex.AppCode;
using RENBEBEX.PrinoNex.Controllers;
using RENBEBEX.PrinoNex.Models;
using RENBEBEX.PrinoNex.Models.ViewModels;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.PrinoNex.Models.Models;
using Ninject;

namespace RENBEBEX.PrinoNex
{
    public partial class MP5v3 : BaseMasterPage
    {
        /// <summary>
        /// Without a custom logo this returns the fixed default image tag; otherwise the src value
        /// is the string form of the EmbeddedImage built from the stored logo bytes and MIME type.
        /// </summary>
        public string GetLogoUrl() {
            var customiseSiteManager = new CustomiseSiteManager();
            var logo = customiseSiteManager.GetLogo(_isLightTheme: true);

            if (logo == null) {
                //the default MonitorProWeb image is not a line awesome icon, does not have a Url, alt or title.
                return $"<image id=\"Image2\" src=\"{ResolveUrl("~/css/Themes/Modern/imgs/MonitorProWeb.png")}\" />";
            }

            //This shouldn't be here but it saves time in tech delivery to generate the HTML here. Ideally this should be sent to the view and it should be changed.
            var logoUrl = new EmbeddedImage()
            {
                SImageCode = logo.oLogoImage,
                SMimeType = logo.sLogoImageMimeType,
                SAltText = TranslationExpressionBuilder.TranslateAndFill("PrinoNex"),
                STitle = TranslationExpressionBuilder.TranslateAndFill("PrinoNex"),
            };
            return $"<image id=\"Image2\" src=\"{logoUrl}\" />";
        }

        /// <summary>
        /// Set in master_Page_PreLoad, so it is null for any code that runs earlier in the page
        /// life cycle.
        /// </summary>
        protected UserPrincipalities UserPrincipalities { get; set; }

        #region Anti-XRF Token
        // The code below helps to protect against XSRF attacks
        private const string AntiXsrfTokenKey = "__AntiXsrfToken";
        private const string AntiXsrfUserNameKey = "__AntiXsrfUserName";
        /// <summary>
        /// The token used for this request: either the cookie's value or a newly generated one, set
        /// in Page_Init and read back during PreLoad validation.
        /// </summary>
        private string antiXsrfTokenValue;

        protected void Page_Init(object sender, EventArgs e)
        {
            // The code below helps to protect against XSRF attacks
            Guid requestCookieGuidValue;
            var requestCookie = Request.Cookies[AntiXsrfTokenKey];
            // A cookie is reused only if its value parses as a GUID; anything else is replaced by
            // a new 32-digit token and cookie.
            if (requestCookie != null && Guid.TryParse(requestCookie.Value, out requestCookieGuidValue))
            {
                // Use the Anti-XSRF token from the cookie
                antiXsrfTokenValue = requestCookie.Value;
                // Keying view state to the token makes view state posted with a different cookie
                // fail ASP.NET's view state validation.
                Page.ViewStateUserKey = antiXsrfTokenValue;
            }
            else
            {
                // Generate a new Anti-XSRF token and save to the cookie
                antiXsrfTokenValue = Guid.NewGuid().ToString("N");
                Page.ViewStateUserKey = antiXsrfTokenValue;

                var responseCookie = new HttpCookie(AntiXsrfTokenKey) {
                    HttpOnly = true,
                    Value = antiXsrfTokenValue
                };
                // Secure is set only when SSL is required and this request arrived over HTTPS.
                if (FormsAuthentication.RequireSSL && Request.IsSecureConnection)
                {
                    responseCookie.Secure = true;
                }
                Response.Cookies.Set(responseCookie);
            }

            // Validation happens in PreLoad because view state has been restored by then, while
            // Page_Init runs before it is loaded.
            Page.PreLoad += master_Page_PreLoad;
        }

        [Inject]
        public IFeatureCheckManager FeatureCheckManager { get; set; }

        [Inject]
        public IRoleManager RoleManager { get; set; }

        /// <summary>
        /// Returns "sidebar-collapse" only when the isSidebarCollapsed cookie is exactly "true"; a
        /// missing cookie or any other value gives an empty class.
        /// </summary>
        public string ToggleSidebar()
        {
            var sidebarCookie = Request.Cookies.Get("isSidebarCollapsed");
            if (sidebarCookie != null)
            {
                return (sidebarCookie.Value == "true") ? "sidebar-collapse" : "";
            }
            return "";
        }

        private void master_Page_PreLoad(object sender, EventArgs e)
        {
            var userPrincipalityFactory = ServiceLocator.Current.Create<IUserPrincipalityFactory>();
            UserPrincipalities = userPrincipalityFactory.GetPrincipalities();

            if (!IsPostBack)
            {
                // Set Anti-XSRF token
                ViewState[AntiXsrfTokenKey] = Page.ViewStateUserKey;
                ViewState[AntiXsrfUserNameKey] = Context.User.Identity.Name ?? String.Empty;
            }
            else
            {
                // Validate the Anti-XSRF token
                if ((string)ViewState[AntiXsrfTokenKey] != antiXsrfTokenValue
                    || (string)ViewState[AntiXsrfUserNameKey] != (Context.User.Identity.Name ?? String.Empty))
                {
                    // Thrown when a postback carries a token or user name different from the
                    // current cookie or signed-in user, for example after signing in as someone
                    // else in another tab.
                    throw new InvalidOperationException("Validation of Anti-XSRF token failed.");
                }
            }
        }

        #endregion

        /// <summary>
        /// When forms authentication requires SSL, a plain-HTTP request is marked uncacheable and
        /// redirected to the same URL with its scheme switched to https.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {


            if (!Request.IsSecureConnection)
            {
                var bRequireSSL = FormsAuthentication.RequireSSL;
                if (bRequireSSL)
                {
                    Context.Response.Cache.SetCacheability(HttpCacheability.NoCache);
                    // prevent page being stored in cache
                    Response.Expires = -1;
                    Response.Cache.SetNoStore();

                    var UrlToken = Request.Url.ToString().Replace("http:", "https:");
                    Response.Redirect(UrlToken, false);
                    Context.ApplicationInstance.CompleteRequest();
                }
            }
        }

        /// <summary>
        /// GetLeftPart keeps scheme, host and path but drops the query string, so the current
        /// database choice is not carried over.
        /// </summary>
        protected void ChangeDatabase(object sender, EventArgs e)
        {
            // redirect to the change database page... but removed the current database from the query
            // this means the user will always need to select a database
            Response.Redirect(Request.Url.GetLeftPart(UriPartial.Path), false);
            Context.ApplicationInstance.CompleteRequest();
        }

        protected MainSidebarViewModel GetMainSidebarModel()
        {
            return BaseLayoutController.CreateMainSidebar(UserPrincipalities, settings, FeatureCheckManager, RoleManager);
        }

        protected UserAreaViewModel GetUserAreaViewModel()
        {
            return BaseLayoutController.CreateUserArea(UserPrincipalities, settings, HttpContext.Current.User, FeatureCheckManager);
        }

        protected RENBEBEX.BOL.Models.LogosModel GetLogoViewModel() {
            return BaseLayoutController.CreateLogo();

        }

        /// <summary>
        /// Both flags are true when the corresponding database version differs from the application
        /// version; the gateway check is awaited synchronously.
        /// </summary>
        protected LayoutViewModel GetWrongVersionBanner() {
            return new LayoutViewModel
            {
                ShowWrongGatewayVersionBanner = !BaseLayoutController.DoesGatewayDbVersionMatchApplicationVersionAsync().GetAwaiter().GetResult(),
                ShowWrongDataDbVersionBanner = !BaseLayoutController.DoesDataDbVersionMatchApplicationVersion(settings),
            };
        }
    }
}
