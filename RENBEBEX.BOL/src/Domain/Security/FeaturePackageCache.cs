/*
 * Serializable holder for packages, features and per-user access, each collection starting empty
 * rather than null.
 */
namespace RENBEBEX.BOL.Domain.Security;

[Serializable]
public class FeaturePackageCache
{
    public ICollection<Package> Packages { get; set; } = [];
    public ICollection<Feature> Features { get; set; } = [];
    public ICollection<UserFeatureAccess> UsersAccess { get; set; } = [];
}
