/*
 * Kinds of obligation item, numbered 0 to 2 in declaration order.
 */
namespace RENBEBEX.PrinoNex.Models.Enums
{
    public enum ObligationItemType
    {
        ConditionTypes,
        IssuingAuthorities,
        ObligationTypes,
    }
}
