/*
 * Cross-section series periods, declared Daily, Monthly, Weekly, Yearly, so not in length order.
 */
namespace RENBEBEX.BOL.Domain.Enums.Graphing;

public enum CrossSectionSeriesRange
{
    Daily,
    Monthly,
    Weekly,
    Yearly
}
