/*
 * Keys for default email texts in subject and body pairs: each subject is odd and its body is the
 * next even number, e.g. ReminderEmailSubject 1 with ReminderEmailBody 2, through
 * ScheduledTaskEscalation 15 and 16.
 */
namespace RENBEBEX.BOL.Enums
{
    public enum DefaultText
    {
        ReminderEmailSubject = 1,
        ReminderEmailBody = 2,
        MissingSamplesEmailSubject = 3,
        MissingSamplesEmailBody = 4,
        MissingResultsEmailSubject = 5,
        MissingResultsEmailBody = 6,
        StatusReportEmailSubject = 7,
        StatusReportEmailBody = 8,
        CompletenessCheckerMissingResultsEmailSubject = 9,
        CompletenessCheckerMissingResultsEmailBody = 10,
        CompletenessCheckerStatusReportEmailSubject = 11,
        CompletenessCheckerStatusReportEmailBody = 12,
        SamplingCompleteEmailSubject = 13,
        SamplingCompleteEmailBody = 14,
        ScheduledTaskEscalationEmailSubject = 15,
        ScheduledTaskEscalationEmailBody = 16
    }
}
