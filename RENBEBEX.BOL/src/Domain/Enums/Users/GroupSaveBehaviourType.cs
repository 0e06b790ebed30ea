/*
 * Lists the three ways a group save can treat associations; Ask is 0, so it is the enum's default
 * value.
 */
namespace RENBEBEX.BOL.Domain.Enums.Users
{
    public enum GroupSaveBehaviourType
    {
        Ask = 0,
        AlwaysUpdateAssociations = 1,
        NeverUpdateAssociations = 2
    }
}
