/*
 * Direction of a data trend: up, stable or down.
 */
namespace RENBEBEX.BOL.Domain.Enums.Mapping;

public enum DataTrend
{
    Up,
    Stable,
    Down
}
