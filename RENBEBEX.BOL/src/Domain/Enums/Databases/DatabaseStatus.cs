namespace RENBEBEX.BOL.Domain.Enums.Databases;

/// <summary>
/// Values are implicit from zero; names are lower case and must stay as written wherever they are
/// matched as text.
/// </summary>
public enum DatabaseStatus
{
    noconnection,
    okconnection,
    addednew,
    restored,

    // The names the service (RENBEBEX.MPService) reports an add or update under.
    Failed = noconnection,
    Updated = okconnection,
    Added = addednew,
    // The names the gateway and data repositories use; stored values unknown, numbered after the existing ones.
    DatabaseExists = restored + 1,
    SaveError,
    Saved,
    PreviousDatabaseRecovered
}
