/*
 * Date multiple units; None is 0 and Quarters, listed last, is 5.
 */
namespace RENBEBEX.BOL.Domain.Enums.Selection
{
    public enum DateMultipleUnit
    {
        None,
        Days,
        Weeks,
        Months,
        Years
        ,Quarters
    }
}
