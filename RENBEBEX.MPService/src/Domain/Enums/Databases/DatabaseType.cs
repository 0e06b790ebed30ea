/*
 * Role of a database entry; None is the default and counts as unusable.
 */
namespace RENBEBEX.MPService.Domain.Enums.Databases;

public enum DatabaseType
{
    None,
    Gateway,
    Data
}
