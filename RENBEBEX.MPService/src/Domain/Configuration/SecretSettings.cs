namespace RENBEBEX.MPService.Domain.Configuration;

/// <summary>
/// Secret configuration values representing the connection strings for the databases to be managed.
/// </summary>
public class SecretSettings
{
    /// <summary>
    /// Holds the databases read from the secret settings file; the collection itself is get-only
    /// and filled in place.
    /// </summary>
    public ICollection<ConnectionString> Databases { get; } = new List<ConnectionString>();
}
