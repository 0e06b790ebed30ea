namespace RENBEBEX.BOL.Domain.Enums.Importing;

/// <summary>
/// The single value 68 is stored; other import message types use other numbers.
/// </summary>
public enum ImportMessageType
{
    PreProcessorError = 68,

    // The name the service (RENBEBEX.MPService) writes a scheduled pre-processor error under.
    ERROR = PreProcessorError
}
