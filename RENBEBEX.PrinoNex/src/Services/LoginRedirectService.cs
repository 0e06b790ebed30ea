/*
 * Chooses the URL a user is sent to after login by trying four sources in order, each returning an
 * empty string to fall through to the next. First is a fixed page for the superuser account.
 * Second is the administration page for admins who have no features or only the control-panel
 * feature. Third is a page mapped from the user's single feature. Last is the caller's return URL,
 * kept only if it passes the local-URL checks. Feature access is fetched once and shared by the
 * admin and single-feature steps.
 */
using System.Globalization;
using System.Linq;
using System.Web;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Interfaces.Services;

namespace RENBEBEX.PrinoNex.Services
{
    public class LoginRedirectService : ILoginRedirectService
    {
        private readonly IFeatureCheckManager _featureCheckManager;
        private readonly IRoleChecker _roleChecker;

        public LoginRedirectService(
            IFeatureCheckManager featureCheckManager,
            IRoleChecker roleChecker)
        {
            _featureCheckManager = featureCheckManager;
            _roleChecker = roleChecker;
        }

        public string ResolveRedirection(string returnUrl, UserPrincipalities userPrincipalities)
        {
            // Blocks on the async feature lookup because this method is synchronous.
            var userFeatureAccess = _featureCheckManager.GetUserFeatureAccessAsync(userPrincipalities).GetAwaiter().GetResult();
            var redirectTo = GetSuperUserPage(userPrincipalities);

            if (string.IsNullOrEmpty(redirectTo))
            {
                redirectTo = GetAdminPage(userFeatureAccess, userPrincipalities);
                if (string.IsNullOrEmpty(redirectTo))
                {
                    redirectTo = GetUsersSingleFeaturePage(userFeatureAccess, userPrincipalities);
                    if (string.IsNullOrEmpty(redirectTo))
                    {
                        redirectTo = CleanReturnUrl(returnUrl);
                    }
                }
            }
            return redirectTo;
        }

        private string GetAdminPage(UserFeatureAccess userFeatureAccess, UserPrincipalities userPrincipalities)
        {
            var adminPage = string.Empty;
            
            if (_roleChecker.HasAdmin(userPrincipalities))
            {
                // Features are evaluated for the principal returned by FromPassthrough rather than
                // the principal itself.
                var features = userFeatureAccess.GetFeatureCodes(userPrincipalities.FromPassthrough());

                // && binds tighter than ||, so this reads "no features at all, or exactly one
                // feature that is ManageControlPanel".
                if (!features.Any() || 
                    features.Count() == 1 && 
                    features.Contains(FeatureCode.ManageControlPanel))
                {
                    adminPage = "/administration";
                }
            }

            return adminPage;
        }

        private static string GetSuperUserPage(UserPrincipalities userPrincipalities)
        {
            const string superusername = "_superuser";
            var username = userPrincipalities.GetUser().Username;
            var str = string.Empty;
            // The comparison is case-insensitive under the invariant culture, so "_SuperUser" also
            // matches.
            if (string.Compare(username, superusername, true, CultureInfo.InvariantCulture) == 0)
            {
                str = "~/admin/managedatabases";
            }

            return str;
        }

        /// <summary>
        /// Null or empty input comes back as an empty string. Each check below can blank the URL.
        /// Later checks then see an empty string, which IsLocalUrl accepts, so a blanked URL stays
        /// empty.
        /// </summary>
        private static string CleanReturnUrl(string returnUrl)
        {
            var finalReturnUrl = returnUrl;

            if (string.IsNullOrEmpty(finalReturnUrl))
            {
                finalReturnUrl = string.Empty;
            }

            else
            {
                if (finalReturnUrl.IndexOf("window.location.href", System.StringComparison.Ordinal) > 0)
                {
                    finalReturnUrl = string.Empty;
                }

                // HttpUtility.UrlEncode("/") yields the lowercase "%2f", so only that exact string
                // is dropped here; a plain "/" passes this check.
                if (finalReturnUrl == HttpUtility.UrlEncode("/"))
                {
                    finalReturnUrl = string.Empty;
                }

                // The match is case-sensitive and anywhere in the string, so a path such as
                // "/httpdocs" is also dropped.
                if (finalReturnUrl.Contains("http")) //no protocols allowed
                {
                    finalReturnUrl = string.Empty;
                }

                if (!IsLocalUrl(finalReturnUrl))
                {
                    finalReturnUrl = string.Empty;
                }
            }

            return finalReturnUrl;
        }

        /// <summary>
        /// Decodes up to five rounds, stopping early once a round changes nothing, so layered
        /// encodings are checked in plain form. For example, "%252F%252F" becomes "%2F%2F" and then
        /// "//", which is rejected below. Empty input counts as local.
        /// </summary>
        private static bool IsLocalUrl(string url)
        {
            var decoded = url;
            for (var i = 0; i < 5; i++)
            {
                var next = HttpUtility.UrlDecode(decoded);
                if (next == decoded)
                {
                    break;
                }
                decoded = next;
            }

            if (decoded.Length == 0)
            {
                return true;
            }

            if (char.IsWhiteSpace(decoded[0]) || decoded.Any(char.IsControl))
            {
                return false;
            }

            // A leading "~" is removed so that "~//host" is checked as "//host".
            var path = decoded.StartsWith("~/", System.StringComparison.Ordinal) ? decoded.Substring(1) : decoded;
            if (path.StartsWith("//", System.StringComparison.Ordinal) ||
                path.StartsWith("/\\", System.StringComparison.Ordinal) ||
                path.StartsWith("\\", System.StringComparison.Ordinal))
            {
                return false;
            }

            var colon = path.IndexOf(':');
            var pathEnd = path.IndexOfAny(new[] { '/', '?', '#' });
            // A colon is allowed only after the first '/', '?' or '#'. In "/page?x=a:b" the colon
            // is at 9 and pathEnd is 0, so the URL is local. In "mailto:x" the colon is at 6 and
            // pathEnd is -1, so it is not.
            return colon < 0 || (pathEnd >= 0 && colon > pathEnd);
        }

        /// <summary>
        /// Applies only when the user has exactly one feature. DataEntry and any code without a
        /// case leave the path empty, which sends the caller on to the return URL.
        /// </summary>
        private string GetUsersSingleFeaturePage(UserFeatureAccess userFeatureAccess, UserPrincipalities userPrincipalities)
        {
            var path = string.Empty;

            if (userFeatureAccess.HasOneFeatureOnly(userPrincipalities.FromPassthrough()))
            {
                var feature = userFeatureAccess.GetSingleFeature(userPrincipalities.FromPassthrough());

                switch (feature.FeatureCode)
                {
                    case FeatureCode.DataEntry:
                        break;
                    case FeatureCode.Dashboard:
                        path = "~/Dashboard";
                        break;
                    case FeatureCode.Reports:
                        path = "~/DataAnalysis?View=Reports";
                        break;
                    case FeatureCode.DataExports:
                        path = "~/DataAnalysis?View=Exports";
                        break;
                    case FeatureCode.Graphing:
                        path = "~/DataAnalysis?View=Graphing";
                        break;
                    case FeatureCode.Mapping:
                        path = "~/DataAnalysis?View=Mapping";
                        break;
                    case FeatureCode.ManualDataEntry:
                        path = "~/ManualDataEntry?selID=-1&fromDataEntry=True";
                        break;
                    case FeatureCode.ManageControlPanel:
                        path = "~/field/index.html";
                        break;
                    case FeatureCode.ManualFileImport:
                        path = "~/FileImport";
                        break;
                    case FeatureCode.LogicalData:
                        path = "~/DataEntry/importlog";
                        break;
                    case FeatureCode.Obligations:
                        path = "~/Obligations";
                        break;
                    case FeatureCode.LogicalCalendar:
                        path = "~/DataAnalysis?View=Calendar";
                        break;
                    case FeatureCode.ActionPlans:
                        path = "~/ActionPlans";
                        break;
                    case FeatureCode.EmailImportsStatus:
                        path = "~/DataEntry/emailimporter";
                        break;
                    case FeatureCode.Thresholds:
                        path = "~/ControlPanel/Thresholds";
                        break;
                    case FeatureCode.ManageControlPanel_Policies:
                        path = "~/policies";
                        break;
                    case FeatureCode.ObjectManager:
                        path = "~/objectsmanagement";
                        break;
                    case FeatureCode.MonitoringSchedule:
                        path = "~/monitoringschedules";
                        break;
                    case FeatureCode.Importers:
                        path = "~/Importers";
                        break;
                    case FeatureCode.NotificationSystem:
                        path = "~/ControlPanel/ContactsAndAlerts";
                        break;
                    case FeatureCode.ScheduledTasks:
                        path = "~/ControlPanel/ScheduledTasks";
                        break;
                    case FeatureCode.DocumentLibrary:
                        path = "~/ControlPanel/ObjectManagement/DocumentManager";
                        break;
                }
            }

            return path;
        }
    }
}
