/*
 * Outcome of a scheduled task run: 1 to 3 succeed, 4 is skipped, and 5 to 7 are the failures
 * matching 1 to 3.
 */
namespace RENBEBEX.BOL.Domain.Enums.TaskRecord
{
    public enum TaskRecordStatus
    {
        Unknown = 0
        , TaskRanAndSentEmail = 1
        , TaskRanAndSentEmailWithAttachment = 2
        , TaskRanAndCreatedOrUpdatedFile = 3
        , TaskSkippedThisTimeDueToTaskSettings = 4
        , TaskFailedToSendEmail = 5
        , TaskFailedToSendEmailWithAttachment = 6
        , TaskFailedToCreateOrUpdateFile = 7
    }
}
