/*
 * Numbers the kinds of custom user-defined field starting at 1, so 0 is not a named member.
 */
namespace RENBEBEX.BOL.Domain.Enums.UserDefinedFields
{
    public enum CustomUserDefinedFieldType : int
    {
        Radio = 1,
        Dropdown = 2,
        Text = 3,
        ParagraphOfText = 4,
        Date = 5,
        Number = 6
    }
}
