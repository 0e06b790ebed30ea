/*
 * Log steps of a scheduled import with explicit values 1–14 and None as 0; the explicit numbers,
 * not the declaration order, fix each value, so a new step needs the next free number, 15.
 */
namespace RENBEBEX.BOL.Domain.Enums.Importing;

public enum AutoImportLogMessage
{
    None = 0,
    ScheduledImportStarted = 1,
    ScheduledImportFinished = 2,
    ScheduledImportParameterLog = 3,
    ScheduledImportAuthenticating = 4,
    ScheduledImportAuthenticated = 5,
    ScheduledImportCheckingData = 6,
    ScheduledImportNoData = 7,
    ScheduledImportFoundData = 8,
    ScheduledImportRetrievingData = 9,
    ScheduledImportError = 10,
    ScheduledImportGenerated = 11,
    ScheduledImportFileCreated = 12,
    ScheduledImportWaiting = 13,
    ScheduledImportNextCheck = 14
}
