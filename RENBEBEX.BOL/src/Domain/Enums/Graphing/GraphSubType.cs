namespace RENBEBEX.BOL.Domain.Enums.Graphing;

/// <summary>
/// Explicit values are stored; Bar and Line here have values 10 and 11, unlike in GraphType.
/// </summary>
public enum GraphSubType
{
    Single = 0,
    AllVariables = 1,
    MultipleSamplePoints = 2,
    SingleGraph = 3,
    Advanced = 4,
    SamplePoint = 5,
    Variable = 6,
    Site = 7,
    Source = 8,
    SampleType = 9,
    Bar = 10,
    Line = 11,
    Standard = 12
}
