/*
 * Base class for admin pages that gates each request during PreInit. Unauthenticated visitors go
 * to the sign-in or desktop no-access page, and signed-in users without the admin role go to a
 * no-access page. Everyone else is checked by UserValidationService, whose result either lets the
 * page run or redirects it, and pass-through users on the MP5v3 master are switched to its WebLink
 * variant. After rendering, changed settings are written back to their cookie, and FormatActivity
 * builds the display text for activity entries.
 */
using System;
using System.Web;
using System.Web.UI;
using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Services;
using RENBEBEX.PrinoNex.AppCode;
using RENBEBEX.PrinoNex.Services;
using System.Globalization;
using RENBEBEX.PrinoNex.Interfaces.Managers;

namespace RENBEBEX.PrinoNex.admin
{
    public class AdminBasePage : BasePageAll
    {
        /// <summary>
        /// Settings that derived pages read and change during the request; Render persists any
        /// changes through SaveCookieIfChanged.
        /// </summary>
        public ISettings settings = new Settings();

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);

            UserPrincipalities principalities = UserPrincipalityFactory.GetPrincipalities();
            if (WebHelpers.IsAuthenticated())
            {
                IRoleManager roleManager = ServiceLocator.Current.Create<IRoleManager>();
                // A non-admin is redirected and processing of the request ends there.
                if (!roleManager.HasAdmin(principalities))
                {
                    // Passing true ends the response here, so the master-page switch and the
                    // validation below are not reached for a non-admin.
                    Response.Redirect(principalities.FromPassthrough() ? @"~/NoAccessDesktop" : @"~/noaccess", true);
                    Context.ApplicationInstance.CompleteRequest();
                }

                // Change master page in the case that user logging from the desktop
                if (principalities.FromPassthrough() && Page.MasterPageFile == "/MP5v3.Master")
                {
                    // MasterPageFile can only be changed up to PreInit, which is why the switch
                    // happens in this method.
                    Page.MasterPageFile = @"~/MP5v3WebLink.master";
                }

                var service = new UserValidationService();
                // A null validation result becomes the enum's default value and goes through the
                // switch like any other value.
                PageRedirectType pageToRedirect = service.IsValid(HttpContext.Current.User.Identity.Name, principalities).GetValueOrDefault();
                switch (pageToRedirect)
                {
                    // These outcomes let the page render; any value not listed reaches the default
                    // branch and throws.
                    case PageRedirectType.None:
                    case PageRedirectType.NoDatabasesInSystem:
                    case PageRedirectType.UserHasNoCurrentSelection:
                    case PageRedirectType.UserHasNoDatabases:
                    case PageRedirectType.UserHasNoSelections:
                        // Continue processing page or control

                        break;
                    case PageRedirectType.NoUsers:
                        HttpContext.Current.Response.Redirect(@"~/firstuser");
                        Context.ApplicationInstance.CompleteRequest();
                        break;

                    case PageRedirectType.UnknownUser:
                        HttpContext.Current.Response.Redirect(@"~/UserUnknown");
                        Context.ApplicationInstance.CompleteRequest();
                        break;

                    case PageRedirectType.UserSignedOut:
                        // The user is signed out before the redirect so the next request arrives
                        // unauthenticated.
                        IAuthenticationManager authenticationManager = ServiceLocator.Current.Create<IAuthenticationManager>();
                        authenticationManager.SignOut(HttpContext.Current);
                        HttpContext.Current.Response.Redirect(@"~/signin");
                        Context.ApplicationInstance.CompleteRequest();
                        break;

                    case PageRedirectType.UserNotAuthenticated:
                        HttpContext.Current.Response.Redirect(@"~/signin");
                        Context.ApplicationInstance.CompleteRequest();
                        break;

                    default:
                        throw new NotImplementedException($"PageRedirectType is missing : {pageToRedirect}");
                }
            }
            else
            {
                // Passing false avoids ending the thread; CompleteRequest then makes ASP.NET skip
                // the remaining pipeline events.
                Response.Redirect(principalities.FromPassthrough() ? @"~/NoAccessDesktop" : @"~/signin", false);
                Context.ApplicationInstance.CompleteRequest();
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);

            // Runs after base rendering so setting changes made at any earlier stage of the page
            // are included.
            settings.SaveCookieIfChanged();
        }

        /// <summary>
        /// Uses the resource text for activity as a composite format string, filled from the
        /// comma-separated activityParameters, and wraps it in an anchor when pageUrl is set.
        /// Example: if the resource reads "Opened {0}" and activityParameters is "Sales", the
        /// result is "Opened Sales", and with pageUrl "/r" that text becomes the body of an anchor
        /// whose href is "/r".
        /// </summary>
        public string FormatActivity(string activity, string activityParameters, string pageUrl)
        {
            if (string.IsNullOrEmpty(pageUrl))
            {
                if (string.IsNullOrEmpty(activityParameters))
                {
                    return WebHelpers.GetResource(activity);
                }
                return string.Format(CultureInfo.InvariantCulture, WebHelpers.GetResource(activity),
                    activityParameters.Split(','));
            }
            if (string.IsNullOrEmpty(activityParameters))
            {
                return string.Format(CultureInfo.InvariantCulture, "<a href=\"{0}\">{1}</a>", pageUrl,
                    WebHelpers.GetResource(activity));
            }
            return string.Format(CultureInfo.InvariantCulture, "<a href=\"{0}\">{1}</a>", pageUrl,
                string.Format(CultureInfo.InvariantCulture, WebHelpers.GetResource(activity),
                    activityParameters.Split(','))
            );
        }
    }
}
