/*
 * Photo picks by recency as negatives, −1 most recent down to −4 oldest.
 */
namespace RENBEBEX.BOL.Domain.Enums.Dashboards.PhotoWidget;

public enum PhotoDynamicType
{
    None = 0,
    MostRecent = -1,
    SecondMostRecent = -2,
    ThirdMostRecent = -3,
    Oldest = -4,
}
