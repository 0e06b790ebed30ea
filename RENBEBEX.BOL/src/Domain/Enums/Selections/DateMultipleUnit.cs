/*
 * Date multiple units; Quarters and Hours follow Years rather than size order.
 */
namespace RENBEBEX.BOL.Domain.Enums.Selections;

public enum DateMultipleUnit
{
    None,
    Days,
    Weeks,
    Months,
    Years,
    Quarters,
    Hours
}
