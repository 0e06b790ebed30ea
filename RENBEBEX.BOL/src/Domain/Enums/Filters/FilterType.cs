/*
 * Value types a filter holds; the @ prefix lets the keywords string and double serve as member
 * names.
 */
namespace RENBEBEX.BOL.Domain.Enums.Filters
{
    public enum FilterType
    {
        none = 0,
        integer = 1,
        @string = 2,
        date = 3,
        boolean = 4,
        @double = 5

    }
}
