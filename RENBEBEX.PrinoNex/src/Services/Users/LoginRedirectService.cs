/*
 * Picks where a user goes after signing in. Targets are tried in a fixed order, stopping at the
 * first non-empty one. First comes the impersonation page for the superuser account, then the
 * administration page for admins with little or no feature access. Next is the page of the user's
 * only feature, and last the caller's return URL once it passes the local-URL checks. An empty
 * result means none of these applied.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Web;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Services.Security;
using RENBEBEX.PrinoNex.Interfaces.Services.Users;

namespace RENBEBEX.PrinoNex.Services.Users
{
    public class LoginRedirectService : ILoginRedirectService
    {
        private readonly IFeatureCheckManager _featureCheckManager;
        private readonly IRoleChecker _roleChecker;

        public LoginRedirectService(IFeatureCheckManager featureCheckManager, IRoleChecker roleChecker)
        {
            _featureCheckManager = featureCheckManager;
            _roleChecker = roleChecker;
        }

        public string ResolveRedirection(string returnUrl, UserPrincipalities userPrincipalities)
        {
            // Feature access is fetched once, synchronously, and shared by the admin and
            // single-feature steps.
            UserFeatureAccess userFeatureAccess = _featureCheckManager.GetUserFeatureAccessAsync(userPrincipalities).GetAwaiter().GetResult();

            string redirect = GetSuperUserPage(userPrincipalities);
            if (string.IsNullOrEmpty(redirect))
            {
                redirect = GetAdminPage(userFeatureAccess, userPrincipalities);
                if (string.IsNullOrEmpty(redirect))
                {
                    redirect = GetUsersSingleFeaturePage(userFeatureAccess, userPrincipalities);
                    if (string.IsNullOrEmpty(redirect))
                    {
                        redirect = CleanReturnUrl(returnUrl);
                    }
                }
            }

            return redirect;
        }

        /// <summary>
        /// Admins go to administration only when they have no features or FieldData alone; any
        /// other feature set leaves the choice to later steps.
        /// </summary>
        private string GetAdminPage(UserFeatureAccess userFeatureAccess, UserPrincipalities userPrincipalities)
        {
            string output = string.Empty;
            if (_roleChecker.HasAdmin(userPrincipalities))
            {
                System.Collections.Generic.IEnumerable<FeatureCode> featureCodes = userFeatureAccess.GetFeatureCodes(userPrincipalities.FromPassthrough());
                if (!featureCodes.Any() || (featureCodes.Count() == 1 && featureCodes.Contains(FeatureCode.FieldData)))
                {
                    output = "/administration";
                }
            }

            return output;
        }

        private static string GetSuperUserPage(UserPrincipalities userPrincipalities)
        {
            string username = userPrincipalities.GetUser().Username;
            string output = string.Empty;
            // The comparison ignores case, so "_SuperUser" also matches.
            if (string.Compare(username, "_superuser", true, CultureInfo.InvariantCulture) == 0)
            {
                output = "~/impersonation";
            }

            return output;
        }

        /// <summary>
        /// Each check can only blank the value. An empty input stays empty because IsLocalUrl
        /// accepts the empty string.
        /// </summary>
        private static string CleanReturnUrl(string returnUrl)
        {
            string output = returnUrl;
            if (string.IsNullOrEmpty(output))
            {
                output = string.Empty;
            }
            else
            {
                if (output.IndexOf("window.location.href", StringComparison.Ordinal) > 0)
                {
                    output = string.Empty;
                }

                // "/" encodes to "%2f", so a return URL made of just that encoded slash is
                // dropped.
                if (output == HttpUtility.UrlEncode("/"))
                {
                    output = string.Empty;
                }

                // Any URL containing "http" anywhere, including in its path or query, is dropped.
                if (output.Contains("http"))
                {
                    output = string.Empty;
                }

                if (!IsLocalUrl(output))
                {
                    output = string.Empty;
                }
            }

            return output;
        }

        /// <summary>
        /// Decodes the URL repeatedly and strips control and whitespace characters. It then rejects
        /// protocol-relative paths and anything with a colon before the first separator.
        /// </summary>
        private static bool IsLocalUrl(string url)
        {
            string path = url;
            string previous;
            int rounds = 0;
            // Decodes up to five times, until the text stops changing. For example,
            // "%252F%252Fhost" becomes "%2F%2Fhost" and then "//host", which the check below
            // rejects.
            do
            {
                previous = path;
                path = HttpUtility.UrlDecode(path) ?? string.Empty;
                rounds++;
            }
            while (path != previous && rounds < 5);

            // Removing whitespace means "/ /host" is judged as "//host".
            path = new string(path.Where(c => !char.IsControl(c) && !char.IsWhiteSpace(c)).ToArray());
            if (path.StartsWith("~", StringComparison.Ordinal))
            {
                path = path.Substring(1);
            }

            // Two leading slashes or backslashes in any mix, such as "\/host", are rejected.
            if (path.Length > 1 && (path[0] == '/' || path[0] == '\\') && (path[1] == '/' || path[1] == '\\'))
            {
                return false;
            }

            // Only the part before the first '/', '\\', '?' or '#' is checked for a colon. So
            // "javascript:x" is rejected, while "/page?a=b:c" passes because that part is empty.
            int end = path.IndexOfAny(new[] { '/', '\\', '?', '#' });
            string head = end < 0 ? path : path.Substring(0, end);
            return !head.Contains(':');
        }

        /// <summary>
        /// Maps the user's only feature to its page. A feature not listed in the switch leaves the
        /// result empty, so the return URL is used instead.
        /// </summary>
        private string GetUsersSingleFeaturePage(UserFeatureAccess userFeatureAccess, UserPrincipalities userPrincipalities)
        {
            string output = string.Empty;
            if (userFeatureAccess.HasOneFeatureOnly(userPrincipalities.FromPassthrough()))
            {
                FeatureAccess featureAccess = userFeatureAccess.GetSingleFeature(userPrincipalities.FromPassthrough());
                switch (featureAccess.FeatureCode)
                {
                    case FeatureCode.Dashboard:
                        output = "~/Pages/dashboard";
                        break;
                    case FeatureCode.ReportExports:
                        output = "~/Pages/Data/analysis?View=Reports";
                        break;
                    case FeatureCode.DataExports:
                        output = "~/Pages/Data/analysis?View=Exports";
                        break;
                    case FeatureCode.Graphing:
                        output = "~/Pages/Data/analysis?View=Graphing";
                        break;
                    case FeatureCode.Mapping:
                        output = "~/Pages/Data/analysis?View=Mapping";
                        break;
                    case FeatureCode.ManualData:
                        output = "~/DataEntry/manual";
                        break;
                    case FeatureCode.FieldData:
                        output = "~/field/index.html";
                        break;
                    case FeatureCode.DataImports:
                        output = "~/FileImport";
                        break;
                    case FeatureCode.DataImportLogs:
                        output = "~/DataEntry/importlog";
                        break;
                    case FeatureCode.Obligations:
                        output = "~/Obligations";
                        break;
                    case FeatureCode.Calendar:
                        output = "~/Pages/Data/analysis?View=Calendar";
                        break;
                    case FeatureCode.ActionPlans:
                        output = "~/ActionPlans";
                        break;
                    case FeatureCode.EmailImports:
                        output = "~/DataEntry/emailimporter";
                        break;
                    case FeatureCode.Thresholds:
                        output = "~/ControlPanel/Thresholds";
                        break;
                    case FeatureCode.Policies:
                        output = "~/policies";
                        break;
                    case FeatureCode.ObjectsManagement:
                        output = "~/objectsmanagement";
                        break;
                    case FeatureCode.MonitoringSchedules:
                        output = "~/ControlPanel/MonitoringSchedules";
                        break;
                    case FeatureCode.Importers:
                        output = "~/Importers";
                        break;
                    case FeatureCode.Notifications:
                        output = "~/ControlPanel/ContactsAndAlerts";
                        break;
                    case FeatureCode.ScheduledTasks:
                        output = "~/ControlPanel/ScheduledTasks";
                        break;
                    case FeatureCode.GlobalDocumentManager:
                        output = "~/ControlPanel/ObjectManagement/DocumentManager";
                        break;
                    case FeatureCode.Calculations:
                        output = "~/ControlPanel/Calculations";
                        break;
                }
            }

            return output;
        }
    }
}
