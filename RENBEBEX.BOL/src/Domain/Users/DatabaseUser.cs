/*
 * A per-database user record that holds display preferences, current site and selections, locale,
 * login state, and links to a gateway user and a contact.
 */
namespace RENBEBEX.BOL.Domain.Users
{
    /// <summary>
    /// A subset of the RENBEBEX.BOL.Data.DataEntity.USERS table.
    /// </summary>
    public class DatabaseUser
    {
        public int Id { get; set; }
        public string? Name { get; set; }
        /// <summary>
        /// These preferences are nullable ints rather than bools, so null is a separate state from
        /// every stored value.
        /// </summary>
        public int? ExplorerSelect { get; set; }
        public int? LongNames { get; set; }
        public int? ShowDatabase { get; set; }
        public int? DoubleClickEntry { get; set; }
        /// <summary>
        /// The current site and selection ids are required ints, while the temporary and web
        /// selection ids below may be null.
        /// </summary>
        public int CurrentSiteID { get; set; }
        public int CurrentSelectionID { get; set; }
        public int DefaultDecimalPlaces { get; set; }
        public int ListEffect { get; set; }
        public int DefaultQuickView { get; set; }
        public string? StartUpItem { get; set; }
        public int LocaleID { get; set; }
        /// <summary>
        /// Deletion is a flag on the record, so a deleted user is still returned as data.
        /// </summary>
        public bool IsDeleted { get; set; }
        public string? StartUpTitle { get; set; }
        public int SortAlpha { get; set; }
        public int? UserLevelID { get; set; }
        public int RunFast { get; set; }
        public int? GatewayUserID { get; set; }
        public int? DefaultSourceID { get; set; }
        /// <summary>
        /// Permissions is held as one raw string, and nothing in this class parses it.
        /// </summary>
        public string? Permissions { get; set; }
        public int? ExplorerView { get; set; }
        public string? DBLoginName { get; set; }
        public string? DBUserName { get; set; }
        public bool AnonymousUser { get; set; }
        /// <summary>
        /// LastLogin is null when no login time is stored. LoggedIn is a separate flag.
        /// </summary>
        public DateTime? LastLogin { get; set; }
        public bool LoggedIn { get; set; }
        public int? ContactId { get; set; }
        public int? TempSelectionID { get; set; }
        public int? CurrentWebSelectionID { get; set; }
    }
}
