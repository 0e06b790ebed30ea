/*
 * Runs the web application's lifetime hooks on top of Ninject's HTTP application. At start-up it
 * registers areas, Web API, routes, filters and bundles, configures telemetry and runs three
 * start-up routines, while CreateKernel builds the dependency container and publishes it through
 * ServiceLocator, which the per-request hooks below resolve services from. Before each handler
 * runs, it picks the thread culture from the saved setting, a LanguageSetting cookie, the session
 * or the browser, then handles GUID passthrough sign-in links and writes an XSRF-TOKEN cookie for
 * signed-in users. Other hooks strip the Server header, require session state for Web API paths,
 * release per-request services and close an impersonation record when a session ends.
 */
using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Services;
using RENBEBEX.PrinoNex.AppCode;
using RENBEBEX.PrinoNex.NinjectModules;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.PrinoNex.Areas.GoalTrackers53.Controllers;
using Microsoft.ApplicationInsights.Extensibility;
using System;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Security.Claims;
using System.Threading;
using System.Web;
using System.Web.Helpers;
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Optimization;
using System.Web.Routing;
using System.Web.Security;
using System.Web.SessionState;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.DAL;
using RENBEBEX.PrinoNex.Interfaces.Managers;
using Ninject;
using Ninject.Web.Common;
using RENBEBEX.PrinoNex.Managers.StartUp;
using RENBEBEX.PrinoNex.App_Start;

namespace RENBEBEX.PrinoNex
{
    public class Global_asax : NinjectHttpApplication
    {
        /// <summary>
        /// Runs for every request just before its handler, so the culture chosen here is the one
        /// the page or controller sees. The branch order below sets precedence: a LanguageSetting
        /// cookie wins over the session's SelectedLanguage, which wins over the saved setting,
        /// which wins over the browser's languages.
        /// </summary>
        private void Application_PreRequestHandlerExecute(object sender, EventArgs e)
        {
            var settings = new Settings();

            // The saved setting is applied first, so each later branch compares against the
            // culture it already set and changes nothing when they agree.
            if (!String.IsNullOrEmpty(settings.LanguageSetting))
            {
                var culture = settings.LanguageSetting;
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
                Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            }

            // Always reset the cookie Language setting so changes made in MP5.0 will get picked up in MP5.3 and vice versa.
            var languageSettingCookieValue = Context.Request.Cookies["LanguageSetting"]?.Values.Get("LanguageSetting") ?? "";

            if (!string.IsNullOrEmpty(languageSettingCookieValue))
            {
                var languageSettingCookie = languageSettingCookieValue;
                // The comparison ignores case, so a cookie of "en-gb" leaves an "en-GB" thread
                // culture untouched and nothing is written back.
                if (!CultureInfo.CurrentUICulture.Name.Equals(languageSettingCookie, StringComparison.InvariantCultureIgnoreCase))
                {
                    // A cookie naming no known culture leaves the culture as it stands (the saved
                    // setting's, set above) instead of failing every request.
                    try
                    {
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo(languageSettingCookie);
                        Thread.CurrentThread.CurrentCulture = new CultureInfo(languageSettingCookie);
                    }
                    catch (CultureNotFoundException)
                    {
                    }
                    // Session is null for handlers without session state; then only this request's
                    // thread culture changes and the setting is not saved.
                    if (HttpContext.Current.Session != null)
                    {
                        HttpContext.Current.Session["LanguageSetting"] = CultureInfo.CurrentUICulture.Name;
                        settings.LanguageSetting = CultureInfo.CurrentUICulture.Name;
                    }
                }
            }
            else if (Context.Session?["SelectedLanguage"] != null)
            {
                // SelectedLanguage is the value the web-link master page stores on each load from
                // its current culture.
                var selectedLanguage = Context.Session["SelectedLanguage"].ToString();
                if (!CultureInfo.CurrentUICulture.Name.Equals(selectedLanguage, StringComparison.InvariantCultureIgnoreCase))
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(selectedLanguage);
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(selectedLanguage);
                    HttpContext.Current.Session["LanguageSetting"] = CultureInfo.CurrentUICulture.Name;
                    settings.LanguageSetting = CultureInfo.CurrentUICulture.Name;
                }
            }
            else if (!String.IsNullOrEmpty(settings.LanguageSetting))
            {
                // This comparison is ordinal and case-sensitive, unlike the two branches above.
                if (Thread.CurrentThread.CurrentUICulture.Name != settings.LanguageSetting)
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(settings.LanguageSetting);
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(settings.LanguageSetting);
                }
            }
            else
            {
                // Reached only when no cookie, no session language and no saved setting exist, so
                // the browser's first language becomes the starting culture.
                string cultureName = FindDefaultCultureNameForCurrentUser();

                // Null means the browser sent no Accept-Language values.
                if (cultureName == null)
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-GB");
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
                }
                else
                {
                    try
                    {
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo(cultureName);
                        Thread.CurrentThread.CurrentCulture = new CultureInfo(cultureName);
                    }
                    catch (CultureNotFoundException)
                    {
                        // An entry that is not a culture name, for example one carrying a quality
                        // suffix such as "de;q=0.8", ends up here and falls back to en-GB.
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-GB");
                        Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
                    }
                }

                if (HttpContext.Current.Session != null)
                {
                    HttpContext.Current.Session["LanguageSetting"] = CultureInfo.CurrentUICulture.Name;
                }

                // Saving the result means the next request takes the saved-setting path instead of
                // reading the browser again.
                settings.LanguageSetting = CultureInfo.CurrentUICulture.Name;
            }

            // These defaults apply to the whole application domain, so threads that never set a
            // culture pick up the culture of the most recent request to reach this line.
            CultureInfo.DefaultThreadCurrentCulture = Thread.CurrentThread.CurrentCulture;
            CultureInfo.DefaultThreadCurrentUICulture = Thread.CurrentThread.CurrentUICulture;


            /***
             * The below is for querystring links.
             * 
             * Possible values for querystring variables are
             * 
             * guid - used to authenticate the user
             * db - if passed, changes the current selection after authentication
             * returnurl - if passed, changes the page we redirect to after authentication.
             * 
             * 
             */
            if (!String.IsNullOrEmpty(HttpContext.Current.Request.QueryString["GUID"]))
            {
                // A GUID in the query string is a passthrough link: the GUID names a session
                // created elsewhere, optionally with DB and SERVER values naming the target.
                var passThroughAuthHandler = ServiceLocator.Current.Create<IPassthroughRequestManager>();
                var nvc = HttpContext.Current.Request.QueryString;

                // A GUID value that does not parse skips authorisation and goes straight to
                // NoAccessDesktop below.
                if (Guid.TryParse(nvc["GUID"], out Guid guid)) {

                    var details = new PassthroughDetails
                    {
                        Database = nvc["DB"],
                        Server = nvc["SERVER"],
                        SessionId = guid
                    };
                    // Blocks the request thread until the asynchronous authorisation finishes.
                    var sessionDetails = passThroughAuthHandler.AuthorizeAsync(details, true).GetAwaiter().GetResult();

                    if(sessionDetails != null && sessionDetails.IsValid) {
                        

                        // Issues a non-persistent forms cookie; User for the current request is
                        // unchanged, so the IsAuthenticated check at the end of this method still
                        // reflects the identity the request arrived with.
                        FormsAuthentication.SetAuthCookie(sessionDetails.UserName, false);

                        // The session id is passed on so the InvalidDatabase page can refer back
                        // to the same passthrough session.
                        if (sessionDetails.InvalidDatabase)
                        {
                            HttpContext.Current.Response.Redirect("~/InvalidDatabase?GUID=" + sessionDetails.SessionId.ToString(), false);
                            Context.ApplicationInstance.CompleteRequest();
                        }
                        else
                        {
                            // Settings are filled before SetupSession reads them, and saved to the
                            // cookie before redirecting so the next request carries them.
                            settings.CurrentDatabaseID = sessionDetails.DatabaseId;
                            settings.MP5LinkGUID = sessionDetails.SessionId;
                            settings.MP5UserID = sessionDetails.UserId;
                            settings.MP5UserName = sessionDetails.UserName;

                            WebHelpers.SetupSession(settings);
                            settings.SaveCookieIfChanged();

                            var returnUrl = nvc["ReturnURL"];

                            // ReturnURL is followed only when it resolves to this host; any other
                            // value sends the user to the current path instead.
                            if (returnUrl != null && IsReturnUrlOnThisHost(returnUrl))
                            {
                                // Redirect with false plus CompleteRequest ends the pipeline
                                // without aborting the thread, so the rest of this method still
                                // runs before EndRequest.
                                Response.Redirect(returnUrl, false);
                                Context.ApplicationInstance.CompleteRequest();
                            }
                            else
                            {
                                // LocalPath drops the query string, so the redirected request no
                                // longer carries the GUID and is not authorised a second time.
                                Response.Redirect(Context.Request.Url.LocalPath, false);
                                Context.ApplicationInstance.CompleteRequest();
                            }
                        }
                    }
                    else if (!WebHelpers.CurrentUser.IsAuthenticated)
                    {
                        // An invalid or expired link only interrupts users who are not already
                        // signed in; signed-in users carry on to the page they asked for.
                        HttpContext.Current.Response.Redirect("~/SessionExpired", false);
                        Context.ApplicationInstance.CompleteRequest();
                    }
                }


                else
                {
                    HttpContext.Current.Response.Redirect("~/NoAccessDesktop", false);
                    Context.ApplicationInstance.CompleteRequest();
                }
            }

            // The added lines were to make sure that the site does not try and set cookies to unauthenticated guests (which was causing a security vulnerability.)

            if (User.Identity.IsAuthenticated)
            {
                //  Write cookie to check in legacy authorization filter if redirect to signin
                WriteXsrfCookie();
            }
        }
        
        /// <summary>
        /// Resolves returnUrl against the current request URL and accepts it only when the result
        /// is http or https with the same authority (host and port, case-insensitive). A path such
        /// as "/Home" resolves onto this host and passes; a value starting with two slashes names
        /// another host and is refused.
        /// </summary>
        private bool IsReturnUrlOnThisHost(string returnUrl)
        {
            // Control characters such as CR or LF are refused outright before any parsing.
            if (returnUrl.Any(char.IsControl))
            {
                return false;
            }

            var requestUrl = Context.Request.Url;
            return Uri.TryCreate(requestUrl, returnUrl, out Uri target)
                && (target.Scheme == Uri.UriSchemeHttp || target.Scheme == Uri.UriSchemeHttps)
                && string.Equals(target.Authority, requestUrl.Authority, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Gives a signed-in user an XSRF-TOKEN cookie derived from the session id, so later
        /// requests can be checked against it.
        /// </summary>
        private void WriteXsrfCookie()
        {
            var xsrfCookie = HttpContext.Current.Request.Cookies["XSRF-TOKEN"];
            // An existing cookie is kept as is; only a missing one is regenerated, once the handler
            // has session state (Session is null for handlers without it).
            if (xsrfCookie == null && HttpContext.Current.Session != null)
            {
                var xsrfService = ServiceLocator.Current.Create<IXsrfManager>();
                string cookieValue = xsrfService.GenerateXsrfToken(HttpContext.Current.Session.SessionID);
                // HttpOnly is off so browser script can read the value and send it back; the path
                // "/" makes it visible to every page of the site.
                xsrfCookie = new HttpCookie("XSRF-TOKEN", cookieValue) { Path = "/", HttpOnly = false };
                if (FormsAuthentication.RequireSSL && Request.IsSecureConnection)
                {
                    xsrfCookie.Secure = true;
                }
                HttpContext.Current.Response.SetCookie(xsrfCookie);
            }
        }

        /// <summary>
        /// Create an instance of CultureInfo for the user's preferred language. Ref:
        ///   http://msdn.microsoft.com/en-us/library/system.globalization.cultureinfo.aspx
        /// </summary>
        /// <returns>CultureInfo instance, or null if the user's preferred language could not be read.</returns>
        //this implementation is used as a suggestion here: http://stackoverflow.com/a/7165969
        private string FindDefaultCultureNameForCurrentUser()
        {
            // Returns the browser's first Accept-Language entry, widening a two-letter code: "fr"
            // becomes "fr-FR". Null is returned when the browser sent none.
            string cultureName = null;

            // Attempt to read the user's language preferences from the browser.
            // Ref: http://msdn.microsoft.com/en-us/library/system.web.httprequest.userlanguages.aspx
            if (Request.UserLanguages != null && Request.UserLanguages.Any())
            {
                // Capture the first (most preferred) language.
                cultureName = Request.UserLanguages[0];

                //add -??, so it is valid
                if (cultureName?.Length < 3)
                {
                    cultureName = cultureName + "-" + cultureName.ToUpperInvariant();
                }
            }

            return cultureName;
        }

        /// <summary>
        /// Executed when IIS starts up the app.  Simillar to global.asax app_start in MP5.0
        /// </summary>
        protected override void OnApplicationStarted()
        {
            // MVC's antiforgery helper no longer emits an X-Frame-Options header, and its tokens
            // are tied to the user's NameIdentifier claim.
            AntiForgeryConfig.SuppressXFrameOptionsHeader = true;
            AntiForgeryConfig.UniqueClaimTypeIdentifier = ClaimTypes.NameIdentifier;

            // Areas and Web API routes are registered before the MVC route table, so their routes
            // are matched first.
            AreaRegistration.RegisterAllAreas();
            GlobalConfiguration.Configure(WebApiConfig.Register);

            RouteConfig.RegisterRoutes(RouteTable.Routes);

            FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);

            BundleConfig.RegisterBundles(BundleTable.Bundles);

            // Stops MVC from adding its version header to responses.
            MvcHandler.DisableMvcResponseHeader = true;

            InitApplicationInsights();

            // These three routines run once per application start, after routing and telemetry are
            // set up and before requests are served.
            CompanyCodeValidator.Run();
            DashboardDataMigration.Run();
            ObligationConditionMigration.Run();
        }

        private static void InitApplicationInsights()
        {
            // The flag must be exactly the lowercase string "true"; any other value or a missing
            // setting assigns the fixed key in the else branch.
            if (ConfigurationManager.AppSettings["EnableApplicationInsights"] == "true")
            {
                TelemetryConfiguration.Active.InstrumentationKey = ConfigurationManager.AppSettings["InstrumentationKey"];
            }
            else
            {
                TelemetryConfiguration.Active.InstrumentationKey = "00000000-0000-0000-0000-000000000000";
            }
        }

        /// <summary>
        /// Strips the Server header from every response just before headers are sent.
        /// </summary>
        protected void Application_PreSendRequestHeaders()
        {
            // Remove current IIS version header
            if (HttpContext.Current != null) HttpContext.Current.Response.Headers.Remove("Server");
        }

        public void Session_Start(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Releases the per-request parameter provider and short-term cache through the service
        /// locator when each request ends.
        /// </summary>
        protected void Application_EndRequest(object sender, EventArgs e)
        {
            var requestParameterProvider = ServiceLocator.Current.Create<BOL.Interfaces.Services.Infrastructure.IRequestParameterProvider>();
            ServiceLocator.Current.Release(requestParameterProvider);
            var shortTermCache = ServiceLocator.Current.Create<BOL.Interfaces.Services.Infrastructure.IShortTermCacheService>();
            ServiceLocator.Current.Release(shortTermCache);
        }

        protected void Application_PostAuthorizeRequest()
        {
            // Requests under the Web API prefix are given session state, which Web API routes do
            // not get by default.
            if (IsWebApiRequest())
            {
                HttpContext.Current.SetSessionStateBehavior(SessionStateBehavior.Required);
            }

            var requestParameterProvider = ServiceLocator.Current.Create<BOL.Interfaces.Services.Infrastructure.IRequestParameterProvider>();
            var shortTermCache = ServiceLocator.Current.Create<BOL.Interfaces.Services.Infrastructure.IShortTermCacheService>();
        }

        private bool IsWebApiRequest()
        {
            return HttpContext.Current.Request.AppRelativeCurrentExecutionFilePath != null && HttpContext.Current.Request.AppRelativeCurrentExecutionFilePath.StartsWith(WebApiConfig.UrlPrefixRelative);
        }
        

        public void Application_Error(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// ASP.NET raises Session_End only for in-process session state.
        /// </summary>
        public void Session_End(object sender, EventArgs e)
        {
            object impersonatedSession = Session["SuperUserLoggedIn"];

            // SuperUserLoggedIn holds the user id of the impersonating super user; a stored 42
            // gives 42, while a missing value gives 0 and skips the update.
            int fromUserId = impersonatedSession == null ? 0 : Convert.ToInt32(impersonatedSession, CultureInfo.InvariantCulture);

            // if user is impersonating update the database to show end of their impersonation session 
            if (fromUserId > 0)
            {
                var impersonationDAL = new ImpersonateRepository();
                impersonationDAL.UpdateUserImpersonationEndDate(fromUserId);
            }
        }

        public void Application_End(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the Ninject kernel from the interface bindings and AutoMapper modules, and points
        /// the static ServiceLocator at the same kernel so Web Forms code resolves the same
        /// bindings as MVC and Web API.
        /// </summary>
        protected override IKernel CreateKernel()
        {
            var interfaceBindingModule = new InterfaceBindingModule();
            var kernel = new StandardKernel(
                interfaceBindingModule,
                new AutoMapperModule()
                
                );

            //setup a service locator for localisation, menu and authentication for webforms
            ServiceLocator.SetServiceLocator(new NinjectServiceLocator(kernel));
            return kernel;

        }
    }
}
