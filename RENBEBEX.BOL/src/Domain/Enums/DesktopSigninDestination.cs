using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.BOL.Domain.Enums
{
    /// <summary>
    /// As defined in the HTML/JS of the log in page, and they do not correspond to the number of pages in the web application but to ones that
    /// are supported by MP5 Desktop.
    /// An alternative to using the OpenReport() function via CustomCalculationManager.RunReportFromWidget.
    ///
    /// You will also need to ensure the field in the appconfig.Web setting SSOSigninDestination links to the desired start point.
    /// </summary>
    public enum DesktopSigninDestination
    {
        /// <summary>
        /// Opens the Thresholds page in both native apps and MP5 Web.
        /// </summary>
        [Display(Name = "Compliance")]
        Thresholds = 0,
        /// <summary>
        /// Opens the Compliance page, opened in MP5 Web application only.
        /// </summary>
        Obligations = 1,
        /// <summary>
        /// Opens the Manage Compliance page (Admin functionality), opened in MP5 Web application only.
        /// </summary>
        [Display(Name = "Obligations Admin")]
        ObligationItemsAdmin = 2,
        /// <summary>
        /// Opens the Policies page in both native apps and MP5 Web.
        /// </summary>
        [Display(Name = "Policy Tree")]
        Policies = 3,
        /// <summary>
        /// Opesn the Manage Policies page in both native apps and MP5 Web.
        /// </summary>
        [Display(Name = "Policy Tree Admin")]
        PolicyManagement = 4,
        /// <summary>
        /// Opens the Action Plans page in both native apps and MP5 Web.
        /// </summary>
        [Display(Name = "Action Centre")]
        ActionPlans = 5,
        /// <summary>
        /// Opens the Breaches page in both native apps and MP5 Web.
        /// </summary>
        [Display(Name = "Action Centre Breaches")]
        Breaches = 6,
        /// <summary>
        /// Opens the Site Action Plans page in both native apps and MP5 Web.
        /// </summary>
        [Display(Name = "Action Centre Site Plans")]
        SiteActionPlans = 7,
        /// <summary>
        /// The value 8 carries a display name but no summary; its order and number must match what
        /// the sign-in page sends.
        /// </summary>
        [Display(Name = "Email Logs")]
        EmailProcessor = 8
    }
}
