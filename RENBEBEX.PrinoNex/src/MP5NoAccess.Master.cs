/*
 * Master page for no-access pages that ties each page's ViewState to a per-browser anti-XSRF token
 * and sends plain-HTTP requests to HTTPS when forms authentication requires SSL. Page_Init reads
 * or issues the token cookie, makes it the ViewStateUserKey and hooks MasterPagePreLoad onto the
 * page's PreLoad event. MasterPagePreLoad then records the token and user name on first load and
 * checks them on every postback, with _antiXsrfTokenValue carrying the token from Init to PreLoad
 * within one request.
 */
using System;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.Security;

namespace RENBEBEX.PrinoNex
{
    public partial class MP5NoAccess : BaseMasterPage
    {
        /// <summary>
        /// Exposes the designer's MasterPageBodyTag control so other pages can read or replace it.
        /// </summary>
        public HtmlGenericControl BodyTag
        {
            get => MasterPageBodyTag;
            set => MasterPageBodyTag = value;
        }

        #region Properties
        private const string AntiXsrfTokenKey = "__AntiXsrfToken";
        private const string AntiXsrfUserNameKey = "__AntiXsrfUserName";
        private string _antiXsrfTokenValue;

        #endregion Properties

        #region Events
        protected void Page_Init(object sender, EventArgs e)
        {
            // The code below helps to protect against XSRF attacks
            var requestCookie = Request.Cookies[AntiXsrfTokenKey];
            Guid requestCookieGuidValue;
            // A cookie is reused only when its value parses as a GUID; a missing or malformed
            // cookie leads to a fresh token.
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

                // HttpOnly keeps client script from reading the token; the "N" format above gives
                // 32 hex digits, which Guid.TryParse accepts on later requests, so the cookie is
                // reused from then on.
                var responseCookie = new HttpCookie(AntiXsrfTokenKey)
                {
                    HttpOnly = true,
                    Value = _antiXsrfTokenValue
                };
                if (FormsAuthentication.RequireSSL && Request.IsSecureConnection)
                {
                    responseCookie.Secure = true;
                }
                Response.Cookies.Set(responseCookie);
            }

            // Hooked here because PreLoad runs after ViewState has been loaded, so the checks can
            // read the stored values.
            Page.PreLoad += MasterPagePreLoad;
        }

        private void MasterPagePreLoad(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Set Anti-XSRF token
                ViewState[AntiXsrfTokenKey] = Page.ViewStateUserKey;
                // A null user name is stored as the empty string so the postback comparison
                // matches anonymous users.
                ViewState[AntiXsrfUserNameKey] = Context.User.Identity.Name ?? String.Empty;
            }
            else
            {
                // Validate the Anti-XSRF token
                if ((ViewState[AntiXsrfTokenKey] != null && ViewState[AntiXsrfTokenKey].ToString() != _antiXsrfTokenValue)
                    || (string)ViewState[AntiXsrfUserNameKey] != (Context.User.Identity.Name ?? String.Empty))
                {
                    // A postback also fails when the signed-in user differs from the one the page
                    // was first served to.
                    throw new InvalidOperationException("Validation of Anti-XSRF token failed.");
                }
            }
        }

        /// <summary>
        /// This method disallows access by insecure transmission of session cookie from this page.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // when https not need to redirect
            if (Request.IsSecureConnection)
                return;
            var isSslRequired = FormsAuthentication.RequireSSL;
            if (isSslRequired)
            {
                Context.Response.Cache.SetCacheability(HttpCacheability.NoCache);
                // An Expires of -1, together with NoCache and NoStore, keeps the redirect response
                // from being cached.
                Response.Expires = -1;
                Response.Cache.SetNoStore();
                string https = Request.Url.ToString().Replace("http:", "https:");
                Response.Redirect(https, false);
                Context.ApplicationInstance.CompleteRequest();
            }
        }
        #endregion Events
    }
}
