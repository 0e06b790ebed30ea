/*
 * Declares one asynchronous permissions cleanup that takes no arguments.
 */
namespace RENBEBEX.PrinoNex.Interfaces.Managers.Security;

public interface IObjectAccessUsersAndGroupsCleanupManager
{
    Task CleanupPermissionsAsync();
}
