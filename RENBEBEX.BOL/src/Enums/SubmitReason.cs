using System;
using RENBEBEX.BOL;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.Enums
{
    /// <summary>
    /// Enum of possible SAAS submit reasons
    /// </summary>
    public enum SubmitReason
    {
        /// <summary>
        /// The value 2 is not used, so do not renumber the members.
        /// </summary>
        None = 0,
        WebLogin = 1,
        ChangeLanguage = 3,
        DesktopLogin = 4
    }
}
