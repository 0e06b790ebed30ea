using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Security;

/// <summary>
/// Gets UserPrincipalities for use in making searches. 
/// </summary>
public interface IUserPrincipalityFactory
{
    /// <summary>
    /// Get the user's UserPrincipalities, or the default user (i.e. Administrator or Guest, or whatever is configured) if currently anonymous.
    /// </summary>
    UserPrincipalities GetPrincipalities();

    /// <summary>
    /// Get the user's UserPrincipalities by username. 
    /// </summary>
    UserPrincipalities GetPrincipalities(string username);

    /// <summary>
    /// Get the user's UserPrincipalities by the user's id. 
    /// </summary>
    UserPrincipalities GetPrincipalities(Guid userId);
}
