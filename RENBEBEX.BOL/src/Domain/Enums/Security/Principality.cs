/*
 * Kinds of principal: user, role or user group.
 */
namespace RENBEBEX.BOL.Domain.Enums.Security;

public enum Principality
{
    User,
    Role,
    UserGroup
}
