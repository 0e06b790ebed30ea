/*
 * Outcomes of a scheduled task run with implicit values; Unknown is 0 and
 * TaskRanAndSentEmailMissingAttachment is last at 8.
 */
namespace RENBEBEX.BOL.Domain.Enums.TaskRecords;

public enum TaskRecordStatus
{
    Unknown,
    TaskRanAndSentEmail,
    TaskRanAndSentEmailWithAttachment,
    TaskRanAndCreatedOrUpdatedFile,
    TaskSkippedThisTimeDueToTaskSettings,
    TaskFailedToSendEmail,
    TaskFailedToSendEmailWithAttachment,
    TaskFailedToCreateOrUpdateFile,
    TaskRanAndSentEmailMissingAttachment
}
