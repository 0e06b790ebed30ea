/*
 * Gathers session key names as constants, so code that reads and code that writes a session value
 * can share one spelling.
 */
namespace RENBEBEX.BOL.Domain.Infrastructure
{
    public static class SessionKeys
    {
        public const string Expiry = "Expiry";
        public const string Heartbeat = "Heartbeat";
        public const string RecordedFieldLogin = "RecordedFieldLogin";
        /// <summary>
        /// The key is the string value, not the constant's name, so renaming the constant is
        /// harmless but changing the text is not.
        /// </summary>
        public const string MP5UserId = "MP5UserID";
        public const string MP5LinkGUID = "MP5LinkGUID";
        public const string PageState = "PageState";
        /// <summary>
        /// This is a prefix, not a whole key: full keys are formed by appending to it, so several
        /// such entries can exist side by side.
        /// </summary>
        public const string PrintSettingsPrefix = "PrintableGraphData-";
        public const string SelectionChecked = "SelectionChecked";
        /// <summary>
        /// Stored in upper case, unlike the constant's name; existing session entries are found by
        /// this exact text.
        /// </summary>
        public const string SessionChanged = "SESSIONCHANGED";
        public const string SuperUserImpersonationId = "SuperUserImpersonationId";
        public const string UserChecked = "UserChecked";
        public const string UserHasSelections = "UserHasSelections";
    }
}
