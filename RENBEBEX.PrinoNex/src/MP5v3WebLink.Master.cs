using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Services;
using RENBEBEX.PrinoNex.AppCode;
using RENBEBEX.PrinoNex.Controllers;
using RENBEBEX.PrinoNex.Models.Models;
using System;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace RENBEBEX.PrinoNex
{
    public partial class MP5v3WebLink : BaseMasterPage
    {


        protected UserPrincipalities UserPrincipalities { get; set; }

        #region Anti-XRF Token
        // The code below helps to protect against XSRF attacks
        private const string AntiXsrfTokenKey = "__AntiXsrfToken";
        private const string AntiXsrfUserNameKey = "__AntiXsrfUserName";
        private string _antiXsrfTokenValue;

        /// <summary>
        /// Runs at Init so ViewStateUserKey is set before view state is loaded; set any later, view
        /// state would not be bound to the token.
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            // The code below helps to protect against XSRF attacks
            var requestCookie = Request.Cookies[AntiXsrfTokenKey];
            Guid requestCookieGuidValue;
            // A cookie is reused only if it holds a parseable Guid; a missing or malformed cookie
            // gets a fresh token and a new cookie.
            if (requestCookie != null && Guid.TryParse(requestCookie.Value, out requestCookieGuidValue))
            {
                // Use the Anti-XSRF token from the cookie
                _antiXsrfTokenValue = requestCookie.Value;
                Page.ViewStateUserKey = _antiXsrfTokenValue;
            }
            else
            {
                // Generate a new Anti-XSRF token and save to the cookie
                _antiXsrfTokenValue = Guid.NewGuid().ToString("N");
                Page.ViewStateUserKey = _antiXsrfTokenValue;

                var responseCookie = new HttpCookie(AntiXsrfTokenKey)
                {
                    HttpOnly = true,
                    Value = _antiXsrfTokenValue
                };
                // Secure is set only when SSL is required and this request is already HTTPS, so
                // plain HTTP setups still receive the cookie.
                if (FormsAuthentication.RequireSSL && Request.IsSecureConnection)
                {
                    responseCookie.Secure = true;
                }
                Response.Cookies.Set(responseCookie);
            }

            // Validation is hooked to PreLoad because view state has been restored by then and
            // page events have not yet run.
            Page.PreLoad += master_Page_PreLoad;
        }

        private void master_Page_PreLoad(object sender, EventArgs e)
        {
            var userPrincipalityFactory = ServiceLocator.Current.Create<IUserPrincipalityFactory>();
            UserPrincipalities = userPrincipalityFactory.GetPrincipalities();

            // The first GET stores the token and user name; every postback must return both
            // unchanged, so a sign-in change between GET and POST also throws.
            if (!IsPostBack)
            {
                // Set Anti-XSRF token
                ViewState[AntiXsrfTokenKey] = Page.ViewStateUserKey;
                ViewState[AntiXsrfUserNameKey] = Context.User.Identity.Name ?? String.Empty;
            }
            else
            {
                // Validate the Anti-XSRF token
                if ((string)ViewState[AntiXsrfTokenKey] != _antiXsrfTokenValue
                    || (string)ViewState[AntiXsrfUserNameKey] != (Context.User.Identity.Name ?? String.Empty))
                {
                    throw new InvalidOperationException("Validation of Anti-XSRF token failed.");
                }
            }
        }

        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            // we will now need to make sure that the language is updated on every page load. This is due
            // to the fact that some controls may have found the language to be continental english when
            // they were created. at this pass we must find the language an correct control

            // We use the current culture because we want the language set rather than the browser language.
            Session["SelectedLanguage"] = CultureInfo.CurrentCulture.Name;
            settings.LanguageSetting = CultureInfo.CurrentCulture.Name;

            // The culture saved here is the thread culture chosen at the start of the request, so
            // the settings cookie follows it.
            settings.SaveCookieIfChanged();

            if (!Request.IsSecureConnection)
            {
                var bRequireSSL = FormsAuthentication.RequireSSL;

                // When SSL is not required, plain HTTP is served as is.
                if (bRequireSSL == false) return;

                Context.Response.Cache.SetCacheability(HttpCacheability.NoCache);
                // prevent page being stored in cache
                Response.Expires = -1;
                Response.Cache.SetNoStore();

                var UrlToken = Request.Url.ToString().Replace("http:", "https:");
                // Passing false keeps the thread running; CompleteRequest skips the remaining
                // pipeline steps, but the other page events still run.
                Response.Redirect(UrlToken, false);
                Context.ApplicationInstance.CompleteRequest();

            }
        }

        private void Page_PreRender(Object sender, EventArgs e)
        {
        }
    }
}
