/*
 * Starts a session for a database, user and computer, returning a Guid, and clears a database's
 * sessions.
 */
using System;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface IDesktopPassthroughRepository
    {
        Guid SetupSession(int databaseId, string username, string computerName);

        void CleanupSessions(int databaseId);
    }
}
