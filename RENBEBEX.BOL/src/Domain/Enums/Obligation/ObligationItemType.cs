/*
 * Selects which kind of obligation lookup item is meant.
 */
namespace RENBEBEX.BOL.Domain.Enums.Obligation
{
    public enum ObligationItemType
    {
        ConditionTypes,
        IssuingAuthorities,
        ObligationTypes
    }
}
