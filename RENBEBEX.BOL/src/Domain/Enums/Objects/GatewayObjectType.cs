/*
 * Gateway object kinds; Dashboard is the only member, at 0.
 */
namespace RENBEBEX.BOL.Domain.Enums.Objects;

public enum GatewayObjectType
{
    Dashboard
}
