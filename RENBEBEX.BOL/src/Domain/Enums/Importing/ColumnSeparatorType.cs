/*
 * Column separator characters, Comma 0 to Tab 6, with Null as −1.
 */
namespace RENBEBEX.BOL.Domain.Enums.Importing;

public enum ColumnSeparatorType
{
    Null = -1,
    Comma = 0,
    Period = 1,
    Colon = 2,
    Semicolon = 3,
    Tilde = 4,
    Space = 5,
    Tab = 6
}
