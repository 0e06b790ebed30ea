/*
 * Names three kinds of obligation item: condition types, issuing authorities, obligation types.
 */
namespace RENBEBEX.PrinoNex.Domain.Enums.Obligations
{
    public enum ObligationItemType
    {
        ConditionTypes,
        IssuingAuthorities,
        ObligationTypes
    }
}
