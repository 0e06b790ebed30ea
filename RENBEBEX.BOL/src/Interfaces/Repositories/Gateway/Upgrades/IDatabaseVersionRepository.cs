namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Upgrades
{
    /// <summary>
    /// Defines the behaviour of a repository for fetching database versions from a Gateway database
    /// </summary>
    public interface IDatabaseVersionRepository : IDisposable
    {
        /// <summary>
        /// Returns null when no version is recorded.
        /// </summary>
        Task<string?> GetDatabaseVersionAsync();
    }
}
