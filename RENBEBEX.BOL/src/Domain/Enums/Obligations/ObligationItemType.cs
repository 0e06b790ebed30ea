/*
 * Obligation item lists: condition types, issuing authorities, obligation types.
 */
namespace RENBEBEX.BOL.Domain.Enums.Obligations;

public enum ObligationItemType
{
    ConditionTypes = 0,
    IssuingAuthorities = 1,
    ObligationTypes = 2
}
