/*
 * Column positions 0–12 in a variable import file, from ID through field instruction; the numbers
 * must follow the file's column order.
 */
namespace RENBEBEX.BOL.Domain.Enums.Objects;

public enum ObjectImportVariableFileColumn
{
    VariableId = 0,
    LongName = 1,
    ShortName = 2,
    LessThanMultiplier = 3,
    PhysicalMin = 4,
    PhysicalMax = 5,
    Unit = 6,
    DecimalPlaces = 7,
    Comment = 8,
    CASNumber = 9,
    VariableType = 10,
    Colour = 11,
    FieldInstruction = 12
}
