/*
 * Default email template identifiers, each a subject and body pair: the subject takes an odd value
 * and its body the next even one, as ReminderEmailSubject 1 with ReminderEmailBody 2. Values run
 * 1–34 without gaps.
 */
namespace RENBEBEX.BOL.Domain.Enums.Emails;

public enum DefaultEmailTemplate
{
    /// <summary>
    /// A subject's value plus 1 gives its body, so a new pair needs the next odd and even numbers,
    /// 35 and 36.
    /// </summary>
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
    ScheduledTaskEscalationEmailBody = 16,
    /// <summary>
    /// The FieldReport pair (17, 18) ends the first block; the monitoring schedule pairs continue
    /// from 19.
    /// </summary>
    FieldReportSubject = 17,
    FieldReportBody = 18,
    // The names DefaultEmailTemplateRepository uses; stored values unknown, numbered after the existing ones.
    MonitoringScheduleEscalationDefaultSubject = 19,
    MonitoringScheduleEscalationDefaultBody = 20,
    MonitoringScheduleExpiredDefaultSubject = 21,
    MonitoringScheduleExpiredDefaultBody = 22,
    MonitoringScheduleFacilityStatusChangeDefaultSubject = 23,
    MonitoringScheduleFacilityStatusChangeDefaultBody = 24,
    MonitoringScheduleAssignmentDefaultSubject = 25,
    MonitoringScheduleAssignmentDefaultBody = 26,
    MonitoringFailureDefaultSubject = 27,
    MonitoringFailureDefaultBody = 28,
    AutomatedReminderWithStartSurveyDefaultSubject = 29,
    AutomatedReminderWithStartSurveyDefaultBody = 30,
    /// <summary>
    /// These names carry an underscore before Default, unlike the pairs above, so code building
    /// names by pattern must allow for it.
    /// </summary>
    CompletenessCheckerAssignmentAdvisement_DefaultSubject = 31,
    CompletenessCheckerAssignmentAdvisement_DefaultBody = 32,
    CompletenessCheckerStatusNotification_DefaultSubject = 33,
    CompletenessCheckerStatusNotification_DefaultBody = 34
}
