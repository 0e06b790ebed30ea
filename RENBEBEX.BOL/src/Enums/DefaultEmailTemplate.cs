/*
 * Identifies the built-in email templates as a subject and body pair for each kind of email.
 * Numbering starts at 1, so subjects take odd values and bodies even ones; for example,
 * ReminderEmailBody is 2 and MissingSamplesEmailSubject is 3.
 */
namespace RENBEBEX.BOL.Enums
{
	public enum DefaultEmailTemplate
	{
		ReminderEmailSubject = 1,
		ReminderEmailBody,
		MissingSamplesEmailSubject,
		MissingSamplesEmailBody,
		MissingResultsEmailSubject,
		MissingResultsEmailBody,
		StatusReportEmailSubject,
		StatusReportEmailBody,
		CompletenessCheckerMissingResultsEmailSubject,
		CompletenessCheckerMissingResultsEmailBody,
		CompletenessCheckerStatusReportEmailSubject,
		CompletenessCheckerStatusReportEmailBody,
		SamplingCompleteEmailSubject,
		SamplingCompleteEmailBody,
		ScheduledTaskEscalationEmailSubject,
		ScheduledTaskEscalationEmailBody
	}
}
