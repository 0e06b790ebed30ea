/*
 * Translation object kinds; CoreObject is the only member, at 1, with no zero member.
 */
namespace RENBEBEX.BOL.Domain.Enums.Translations;

public enum TranslationObjectType
{
    CoreObject = 1
}
