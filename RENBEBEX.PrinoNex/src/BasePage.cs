using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Services.Infrastructure;
using RENBEBEX.BOL.Services;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Core;
using RENBEBEX.PrinoNex.AppCode;
using RENBEBEX.PrinoNex.Interfaces.Providers;
using RENBEBEX.PrinoNex.Interfaces.Providers.MasterPage;
using RENBEBEX.PrinoNex.Interfaces.Providers.Theme;
using RENBEBEX.PrinoNex.Interfaces.Services;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Web;
using System.Web.UI;

namespace RENBEBEX.PrinoNex
{
    /// <summary>
    /// This is the Master Backing Page.  Use this instead of inheriting directly from System.Web.UI.Page
    /// </summary>
    public class BasePage : BasePageAll
    {

        /// <summary>
        /// Gets the Currently Selected Culture.
        /// </summary>
        /// <returns></returns>
        public string GetCultureID()
        {
            // This is the formatting culture; GetLangID returns the UI culture, and the two can
            // differ.
            return Thread.CurrentThread.CurrentCulture.Name;
        }

        /// <summary>
        /// Gets the Currently Selected Language Id.
        /// </summary>
        /// <returns></returns>
        public string GetLangID()
        {
            return Thread.CurrentThread.CurrentUICulture.Name.ToString();
        }

        /// <summary>
        /// Gets the current database id.
        /// </summary>
        public long GetDatabaseID()
        {
            return aqe.CurrentDatabaseID;
        }

        public long GetMP5UserID()
        {
            return aqe.MP5UserID;
        }

        public int GetFilterSelectionID()
        {
            var userConfigurationManager = ServiceLocator.Current.Create<IUserConfigurationManager>();
            // Runs the async lookup synchronously, so the request thread waits for it to finish.
            return AsyncHelper.RunSync(userConfigurationManager.GetTemporarySelectionIdAsync(UserPrincipalityFactory.GetPrincipalities()));
        }

        /// <summary>
        /// Only users who are Global Supervisor Administrator, or Supervisor are allowed to view this page.
        /// If this user is unable to access the this, they will be 
        /// redirected to Noaccess (This is part of (quote) 'security through obscurity simplicity)
        /// <br/>
        /// Note Administrators by DEFAULT are also Supervisors, so even administrator will have access.
        /// </summary>
        protected void DenyAccessIfNotSupervisor()
        {
            var roleManager = ServiceLocator.Current.Create<IRoleManager>();
            // Redirect ends the response, so the calling page stops here for users without
            // access.
            if (!roleManager.HasSupervisor(UserPrincipalityFactory.GetPrincipalities(), aqe.CurrentDatabaseID))
            {
                Response.Redirect("~/Home?noaccess=1");
            }
        }


        /// <summary>
        /// Only users who are manager is allowed to view this page.
        /// If this user is unable to access this then they will be 
        /// redirected to Noaccess (This is part of (quote) 'security through obscurity simplicity)
        /// <br/>
        /// Note Administrators by DEFAULT are also Managers, so even administrator will have access.
        /// </summary>
        protected void DenyAccessIfNotManager()
        {
            var roleManager = ServiceLocator.Current.Create<IRoleManager>();
            // Redirect ends the response, so the calling page stops here for users without
            // access.
            if (!roleManager.HasManager(UserPrincipalityFactory.GetPrincipalities(), aqe.CurrentDatabaseID))
            {
                Response.Redirect("~/Home?noaccess=1");
            }
        }

      
        /// <summary>
        /// Sets up page, redirecting where necessary. 
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            // Base runs first so anything BasePageAll sets up in PreInit is ready before
            // principalities are read.
            base.OnPreInit(e);

            var principality = UserPrincipalityFactory.GetPrincipalities();
            if (WebHelpers.IsAuthenticated())
            {
                // An exact, case-sensitive string match against this value; a page declaring its
                // master another way keeps the full layout.
                if (principality.FromPassthrough() && Page.MasterPageFile == "/MP5v3.Master")
                {
                    // The master page can only be changed in PreInit; changing it any later
                    // throws.
                    Page.MasterPageFile = "~/MP5v3WebLink.master";
                }
                var userFeatureAccess = FeatureCheckManager.GetUserFeatureAccessAsync(principality).GetAwaiter().GetResult(); ;

                // Users limited to the GHG feature alone are sent to the field app unless they are
                // admins.
                if (userFeatureAccess.CanOnlyAccess(BOL.Domain.Enums.Security.FeatureCode.EnvironmentalPerformanceGHG, principality.FromPassthrough()))
                {
                    var roleManager = ServiceLocator.Current.Create<IRoleManager>();
                    if (!roleManager.HasAdmin(principality))
                    {
                        Response.Redirect("/field/index.html", false);
                        // CompleteRequest does not leave this method; session validation below
                        // still runs.
                        Context.ApplicationInstance.CompleteRequest();
                    }
                }


                var userSessionValidationService = new Services.UserSessionValidationService(this.UserPrincipalityFactory);
                // Setup classifies the current session, and each outcome below picks where the
                // user is sent.
                var pageRedirectType = userSessionValidationService.Setup(HttpContext.Current.User.Identity.Name);
                switch (pageRedirectType)
                {
                    case Services.PageRedirectType.None:
                        //just carry on
                        break;
                    case Services.PageRedirectType.NoUsers:
                        // Redirect without false ends the response by aborting the thread, so the
                        // CompleteRequest after it is normally not reached.
                        HttpContext.Current.Response.Redirect("~/firstuser");
                        Context.ApplicationInstance.CompleteRequest();
                        break;
                    case Services.PageRedirectType.UnknownUser:
                        //although the user is logged into the users table this server has a different id for this usersId set in the HTTPContext. 
                        HttpContext.Current.Response.Redirect("~/UserUnknown");
                        Context.ApplicationInstance.CompleteRequest();
                        break;
                    case Services.PageRedirectType.UserSignedOut:
                        //usersession is missing, however we have a user name in HTTPContext and usersId
                        var authenticationManager = ServiceLocator.Current.Create<Interfaces.Managers.IAuthenticationManager>();
                        authenticationManager.SignOut(HttpContext.Current);
                        HttpContext.Current.Response.Redirect("~/signin");
                        Context.ApplicationInstance.CompleteRequest();
                        break;
                    case Services.PageRedirectType.UserNotAuthenticated:
                        HttpContext.Current.Response.Redirect("~/signin");
                        Context.ApplicationInstance.CompleteRequest();
                        break;
                    case Services.PageRedirectType.NoDatabasesInSystem:
                        HttpContext.Current.Response.Redirect("~/NoDatabases");
                        Context.ApplicationInstance.CompleteRequest();
                        break;
                    case Services.PageRedirectType.UserHasNoDatabases:
                        HttpContext.Current.Response.Redirect("~/NoDatabaseAccess");
                        Context.ApplicationInstance.CompleteRequest();
                        break;
                    case Services.PageRedirectType.UserDatabaseChanged:
                        HttpContext.Current.Response.Redirect("~/redirect/homepage");
                        Context.ApplicationInstance.CompleteRequest();
                        break;
                    case Services.PageRedirectType.UserHasNoSelections:
                        // Pages that work without a selection set PageNeedsSelections to false and
                        // are not redirected.
                        if (PageNeedsSelections)
                        {
                            HttpContext.Current.Response.Redirect("~/Home?noselection=true");
                            Context.ApplicationInstance.CompleteRequest();
                        }
                        break;
                    case Services.PageRedirectType.UserHasNoCurrentSelection:
                        if (PageNeedsSelections)
                        {
                            HttpContext.Current.Response.Redirect("~/Home");
                            Context.ApplicationInstance.CompleteRequest();
                        }
                        break;
                    case Services.PageRedirectType.SuperUser:
                        // The "admin" check is case-sensitive, while "IMPERSONATION" is matched
                        // case-insensitively.
                        if (HttpContext.Current.Request.RawUrl.Contains("admin") 
                            || HttpContext.Current.Request.RawUrl.ToUpperInvariant().Contains("IMPERSONATION"))
                        {
                            //let a superuser access admin pages
                            break;
                        }
                        HttpContext.Current.Response.Redirect("~/administration");
                        break;
                    default:
                        // Every new PageRedirectType value needs a case here, or each
                        // authenticated page load throws.
                        throw new NotImplementedException($"PageRedirectType is missing : {pageRedirectType}");
                }
                return;
            }

            // Sign-in and desktop no-access pages are exempt, so unauthenticated users are not
            // redirected in a loop.
            if (HttpContext.Current.Request.Url.AbsoluteUri.Contains("/signin") || HttpContext.Current.Request.Url.AbsoluteUri.Contains("/NoAccessDesktop"))
            {
                return;
            }
            else
            {
                // Users who arrive through a passthrough link go to the desktop no-access page
                // instead of sign-in.
                Response.Redirect(principality.FromPassthrough() ? "~/NoAccessDesktop" : "~/signin");
                Context.ApplicationInstance.CompleteRequest();
            }
        }

        /// <summary>
        /// Defaults to true; a page must set it before OnPreInit runs, e.g. in its constructor, for
        /// the opt-out to take effect.
        /// </summary>
        protected bool PageNeedsSelections { get; set; } = true;

        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);
            
            // Saved after rendering so that setting changes made during page events are included.
            aqe.SaveCookieIfChanged();
        }
    }
}
