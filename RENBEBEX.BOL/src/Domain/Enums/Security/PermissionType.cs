/*
 * Permission kinds: Edit (0) or View (1).
 */
namespace RENBEBEX.BOL.Domain.Enums.Security;

public enum PermissionType
{
    Edit,
    View
}
