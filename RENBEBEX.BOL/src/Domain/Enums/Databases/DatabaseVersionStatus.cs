/*
 * Result of checking a database: none found, version matches, or it differs.
 */
namespace RENBEBEX.BOL.Domain.Enums.Databases;

public enum DatabaseVersionStatus
{
    NoDatabase,
    VersionMatches,
    VersionDoesNotMatch
}
