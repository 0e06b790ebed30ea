/*
 * Holds a contract that sets the culture from a string, and the PageRedirectType values; None
 * comes first, so it is the enum's default value 0.
 */
using RENBEBEX.BOL.Domain.Infrastructure;

namespace RENBEBEX.PrinoNex.Services {
    public interface ICultureService {
        void SetCulture(string culture);
    }

    public enum PageRedirectType {
        None,
        NoDatabasesInSystem,
        NoUsers,
        UnknownUser,
        UserNotAuthenticated,
        UserHasNoCurrentSelection,
        UserDatabaseChanged,
        UserHasNoDatabases,
        UserHasNoSelections,
        UserSignedOut,
        SuperUser
    }
}
