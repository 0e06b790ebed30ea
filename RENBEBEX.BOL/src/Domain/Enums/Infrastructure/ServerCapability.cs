namespace RENBEBEX.BOL.Domain.Enums.Infrastructure;

/// <summary>
/// The only value is 1, so zero is not a defined capability.
/// </summary>
public enum ServerCapability
{
    Excel = 1,
    // The 'Output to One Document' export the web app (ScheduledTaskApiController) offers only where the server has it; numbered after the existing one.
    OutputDocument = 2
}
