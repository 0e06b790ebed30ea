using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.BOL.Domain.Enums.Passthrough;

/// <summary>
/// Display names differ from member names; Thresholds shows as Compliance, and Obligations has no
/// Display name.
/// </summary>
public enum DesktopSigninDestination
{
    /// <summary>
    /// Explicit values are stored, so names can change but numbers must not.
    /// </summary>
    [Display(Name = "Compliance")] Thresholds = 0,
    Obligations = 1,
    [Display(Name = "Obligations Admin")] ObligationItemsAdmin = 2,
    [Display(Name = "Action Centre")] ActionPlans = 3,
    [Display(Name = "Action Centre Breaches")] Breaches = 4,
    [Display(Name = "Action Centre Site Plans")] SiteActionPlans = 5,
    [Display(Name = "Email Logs")] EmailProcessor = 6,
    // The policy pages the web app's desktop sign-in (DesktopSigninController) also opens; stored values unknown, numbered after the existing ones.
    PolicyDashboard = 7,
    PolicyById = 8
}
