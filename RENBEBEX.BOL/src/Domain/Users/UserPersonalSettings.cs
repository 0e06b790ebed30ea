using RENBEBEX.BOL.Domain.Enums.Options;
using RENBEBEX.BOL.Domain.Enums.Users;

namespace RENBEBEX.BOL.Domain.Users
{
    /// <summary>
    /// Per-user settings; the nullable members leave a choice unset rather than false or zero.
    /// </summary>
    public class UserPersonalSettings
    {
        /// <summary>
        /// ID of the user.
        /// </summary>
        public Guid UserId { get; set; }

        /// <summary>
        /// Date of last viewed news date.
        /// </summary>
        public DateTime? NewsDateCaughtUpTo { get; set; }

        /// <summary>
        /// ID of the Current Database.
        /// </summary>
        public int? CurrentDatabaseId { get; set; }

        /// <summary>
        /// The user's homepage
        /// </summary>
        public HomePage? HomePage { get; set; }

        /// <summary>
        /// When the site is doing a save (say from logged results) should that import use groups as well?
        /// </summary>
        public GroupSaveBehaviourType UpdateOnGroupSave { get; set; }

        /// <summary>
        /// Has this user logged in using SSO at least once during this session.
        /// Linked to (but nullable) the current_web_selection_id column.
        /// </summary>
        public bool IsSSOValid { get; set; }

        /// <summary>
        /// The site last accessed by the user. (Don't care if it's global).
        /// </summary>
        public string? Site { get; set; }

        /// <summary>
        /// The ID of the dashboard to load when the user navigates to dashboard.
        /// </summary>
        public int? DefaultDashboardId { get; set; }

        /// <summary>
        /// Indicates whether the MDE should show the Sample Type column.
        /// </summary>
        public bool? MDEShowSampleTypeColumn { get; set; }

        /// <summary>
        /// Indicates whether the MDE should fetch all variables.
        /// </summary>
        public bool? MDEShowAllVariables { get; set; }

        /// <summary>
        /// Indicates whether the MDE should show sample references.
        /// </summary>
        public bool? MDEShowSampleReferences { get; set; }

        /// <summary>
        /// Indicates whether the MDE should show the Time Column.
        /// </summary>
        public bool? MDEShowTimeColumn { get; set; }

        /// <summary>
        /// Culture name for the user; null leaves it unset.
        /// </summary>
        public string? Culture { get; set; }
    }
}
