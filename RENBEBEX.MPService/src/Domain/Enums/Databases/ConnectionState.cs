/*
 * Result of checking a database connection; Unknown is the default value.
 */
namespace RENBEBEX.MPService.Domain.Enums.Databases;

public enum ConnectionState
{
    Unknown,
    Success,
    Failed
}
