namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Passthrough
{
    /// <summary>
    /// This interface provides the methods needed by the business logic layer for managing session data.
    /// </summary>
    public interface IDesktopPassthroughRepository
    {
        /// <summary>
        /// Cleans up sessions that stopped
        /// </summary>
        /// <param name="databaseId"> The database identifier where that session is stored. </param>
        void CleanupSessions(int databaseId);

        /// <summary>
        /// Sets up a new session and returns the GUID that identifies it.
        /// </summary>
        /// <param name="databaseId"> The database identifier where that session should be stored. </param>
        /// <param name="username"> The targeted user's username for determining what permissions to give the session. </param>
        /// <param name="computerName"> The computer name that is being used to start the session. Mainly for auditing purposes. </param>
        /// <returns> A GUID that identifies the session. Used as a key to get access to the session out of the session pool held by the passthrough service. </returns>
        Guid SetupSession(int databaseId, string username, string computerName);
    }
}
