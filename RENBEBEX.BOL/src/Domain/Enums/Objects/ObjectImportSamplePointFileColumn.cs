/*
 * Column positions 0–15 in a sample point import file; since each member's number is its position,
 * a reorder or insertion must renumber every later column to match the file layout.
 */
namespace RENBEBEX.BOL.Domain.Enums.Objects;

public enum ObjectImportSamplePointFileColumn
{
    SamplePointId = 0,
    SiteLongName = 1,
    LongName = 2,
    ShortName = 3,
    MainLocX = 4,
    MainLocY = 5,
    MainLocZ = 6,
    SecLocX = 7,
    SecLocY = 8,
    SecLocZ = 9,
    SamplePointCategory = 10,
    Comment = 11,
    ContactName = 12,
    Projection = 13,
    Datum = 14,
    FieldInstruction = 15
}
