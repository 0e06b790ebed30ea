/*
 * Text quoting characters, DoubleQuotes 0 to Hash 3, with Null as −1.
 */
namespace RENBEBEX.BOL.Domain.Enums.Importing;

public enum StringDelimiterType
{
    Null = -1,
    DoubleQuotes = 0,
    SingleQuotes = 1,
    BackTick = 2,
    Hash = 3
}
