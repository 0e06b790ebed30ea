/*
 * Creates, updates and reads scheduled tasks, switching their email text between two forms. For
 * storage, placeholder keys become "[id]" tokens; for editing, the tokens are turned back into
 * keys. Before each save, an escalation subject and message that both match the system default are
 * blanked, and reads fill blanks back in from the default template. Create and Update force the
 * status to Active and write an object log entry after saving. Two placeholder sets are used: the
 * general scheduled-task set for the email subject and body, and the escalation-template set for
 * the escalation fields.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.ScheduledTasks;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Emails;
using RENBEBEX.BOL.Interfaces.Managers.ScheduledTasks;
using RENBEBEX.BOL.Interfaces.Repositories.Data.DefaultEmailTemplates;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ScheduledTasks;
using RENBEBEX.DAL.Entities.Emails;


namespace RENBEBEX.BOL.Managers.ScheduledTasks;

public class ScheduledTaskManager(
    IScheduledTaskRepository scheduledTaskRepository,
    IDefaultEmailTemplateRepository defaultEmailTemplateRepository,
    IEmailPlaceholderManager emailPlaceholderManager,
    IObjectLogRepository objectLogRepository) : IScheduledTaskManager
{
    ///<inheritdoc cref="IScheduledTaskManager.CreateAsync"/>
    public async Task<int> CreateAsync(ScheduledTask scheduleTask, UserPrincipalities userPrincipalities)
    {
        // Order matters here. The text is converted to tokens first, so that
        // ValidateEscalationEmailAsync compares it with the default template in the same token
        // form the repository returns it in.
        await ConvertReplacementTextToIdAsync(scheduleTask).ConfigureAwait(false);
        await ValidateEscalationEmailAsync(scheduleTask).ConfigureAwait(false);

        // Any incoming id is discarded so SaveAsync treats the task as new, and a new task always
        // starts as Active.
        scheduleTask.Id = 0;
        scheduleTask.Status = Status.Active;

        var id = await scheduledTaskRepository.SaveAsync(scheduleTask, userPrincipalities).ConfigureAwait(false);

        await objectLogRepository.AddAsync(ObjectType.ScheduledTask, id, LogEntryType.CreatedManually,
            userPrincipalities).ConfigureAwait(false);

        return id;
    }

    ///<inheritdoc cref="IScheduledTaskManager.UpdateAsync"/>
    public async Task<int> UpdateAsync(ScheduledTask scheduleTask, UserPrincipalities userPrincipalities)
    {
        //Check if the start date has changed and reset the last run value if so
        var oldScheduleTask = await scheduledTaskRepository.GetAsync(scheduleTask.Id).ConfigureAwait(false);
        // GetAsync's result is dereferenced directly, so the id must refer to a stored task. When
        // the start date is unchanged, LastRun is saved as the caller supplied it.
        if (oldScheduleTask.StartDate != scheduleTask.StartDate)
        {
            scheduleTask.LastRun = null;
        }

        await ConvertReplacementTextToIdAsync(scheduleTask).ConfigureAwait(false);
        await ValidateEscalationEmailAsync(scheduleTask).ConfigureAwait(false);

        // Whatever status the caller supplied, an update saves the task as Active.
        scheduleTask.Status = Status.Active;

        var id = await scheduledTaskRepository.SaveAsync(scheduleTask, userPrincipalities).ConfigureAwait(false);

        await objectLogRepository
            .AddAsync(ObjectType.ScheduledTask, id, LogEntryType.Changed, userPrincipalities)
            .ConfigureAwait(false);

        return id;
    }

    ///<inheritdoc cref="IScheduledTaskManager.CreateDefaultScheduledTaskAsync"/>
    public async Task<ScheduledTask> CreateDefaultScheduledTaskAsync()
    {
        // The task is built in memory only and nothing is saved. The escalation fields start from
        // the default template in key form, so saving them unchanged through CreateAsync converts
        // them back and blanks them again.
        var newScheduleTask = new ScheduledTask
        {
            Id = 0,
            Status = Status.Active,
            EscalationSubject = await defaultEmailTemplateRepository.GetScheduledTaskEscalationDefaultSubjectAsync()
                .ConfigureAwait(false),
            EscalationMessage = await defaultEmailTemplateRepository.GetScheduledTaskEscalationDefaultBodyAsync()
                .ConfigureAwait(false),
            Recipients = []
        };

        // This is the same instance under a second name; the conversion below changes
        // newScheduleTask in place.
        var scheduleTask = newScheduleTask;
        await ConvertReplacementTextToKeyAsync(scheduleTask).ConfigureAwait(false);

        return scheduleTask;
    }

    ///<inheritdoc cref="IScheduledTaskManager.GetArchivedAsync"/>
    public Task<IEnumerable<KeyValuePair<int, string>>> GetArchivedAsync(UserPrincipalities userPrincipalities)
    {
        return scheduledTaskRepository.GetAllArchivedAsync(userPrincipalities);
    }

    ///<inheritdoc cref="IScheduledTaskManager.GetDeletedAsync"/>
    public Task<IEnumerable<KeyValuePair<int, string>>> GetDeletedAsync(UserPrincipalities userPrincipalities)
    {
        return scheduledTaskRepository.GetAllDeletedAsync(userPrincipalities);
    }

    ///<inheritdoc cref="IScheduledTaskManager.GetScheduleTaskDetailAsync"/>
    public async Task<ScheduledTask> GetScheduleTaskDetailAsync(int scheduleTaskId)
    {
        var scheduleTask = await scheduledTaskRepository.GetAsync(scheduleTaskId).ConfigureAwait(false);

        // This is the counterpart of ValidateEscalationEmailAsync. A blank stored there means "use
        // the default", so it is filled here with the current default template before conversion
        // to keys.
        if (string.IsNullOrEmpty(scheduleTask.EscalationSubject))
        {
            scheduleTask.EscalationSubject = await defaultEmailTemplateRepository
                .GetScheduledTaskEscalationDefaultSubjectAsync()
                .ConfigureAwait(false);
        }

        if (string.IsNullOrEmpty(scheduleTask.EscalationMessage))
        {
            scheduleTask.EscalationMessage =
                await defaultEmailTemplateRepository.GetScheduledTaskEscalationDefaultBodyAsync()
                    .ConfigureAwait(false);
        }

        await ConvertReplacementTextToKeyAsync(scheduleTask).ConfigureAwait(false);

        return scheduleTask;
    }

    /// <summary>
    /// Converts any ids in the email subject and body to the placeholder keys
    /// </summary>
    /// <param name="scheduleTask">The ScheduledTask</param>
    private async Task ConvertReplacementTextToKeyAsync(ScheduledTask scheduleTask)
    {
        // The general placeholders are fetched only when the subject or the body has text, whereas
        // the escalation fields below are converted in every case.
        if (!string.IsNullOrEmpty(scheduleTask.EmailSubject) || !string.IsNullOrEmpty(scheduleTask.EmailBody))
        {
            var availablePlaceholders = await emailPlaceholderManager
                .GetPlaceholdersAsync(ObjectType.ScheduledTask).ConfigureAwait(false);

            foreach (var replacement in availablePlaceholders.ToList())
            {
                // For example, a placeholder with Id 7 turns every "[7]" in the subject and the
                // body into that placeholder's Key.
                scheduleTask.EmailSubject = scheduleTask.EmailSubject.Replace($"[{replacement.Id}]", replacement.Key);
                scheduleTask.EmailBody = scheduleTask.EmailBody.Replace($"[{replacement.Id}]", replacement.Key);
            }
        }

        // The escalation fields use the placeholders defined for the escalation email template,
        // not the general scheduled-task set.
        var availableEmailBodyPlaceholders = await emailPlaceholderManager
            .GetPlaceholdersAsync(ObjectType.ScheduledTask, DefaultEmailTemplate.ScheduledTaskEscalationEmailBody)
            .ConfigureAwait(false);

        foreach (var replacement in availableEmailBodyPlaceholders.ToList())
        {
            scheduleTask.EscalationMessage =
                scheduleTask.EscalationMessage.Replace($"[{replacement.Id}]", replacement.Key);
            scheduleTask.EscalationSubject =
                scheduleTask.EscalationSubject.Replace($"[{replacement.Id}]", replacement.Key);
        }
    }

    /// <summary>
    /// Converts any key substitutions in the email subject and body to placeholder ids
    /// </summary>
    /// <param name="scheduleTask">The ScheduledTask</param>
    private async Task ConvertReplacementTextToIdAsync(ScheduledTask scheduleTask)
    {
        // This reverses ConvertReplacementTextToKeyAsync: each Key found in the text becomes
        // "[Id]", so the Key of a placeholder with Id 7 is stored as "[7]".
        var placeholders = await emailPlaceholderManager
            .GetPlaceholdersAsync(ObjectType.ScheduledTask).ConfigureAwait(false);

        // Placeholders are replaced one at a time, in the order the manager returns them.
        foreach (var replacement in placeholders.ToList())
        {
            scheduleTask.EmailSubject =
                scheduleTask.EmailSubject.Replace(replacement.Key, $"[{replacement.Id}]");
            scheduleTask.EmailBody = scheduleTask.EmailBody.Replace(replacement.Key, $"[{replacement.Id}]");
        }

        var availableEmailBodyPlaceholders = await emailPlaceholderManager
            .GetPlaceholdersAsync(ObjectType.ScheduledTask, DefaultEmailTemplate.ScheduledTaskEscalationEmailBody)
            .ConfigureAwait(false);

        // The escalation fields are converted with their own placeholder set, the same split used
        // when converting back to keys.
        foreach (var replacement in availableEmailBodyPlaceholders.ToList())
        {
            scheduleTask.EscalationSubject =
                scheduleTask.EscalationSubject.Replace(replacement.Key, $"[{replacement.Id}]");
            scheduleTask.EscalationMessage =
                scheduleTask.EscalationMessage.Replace(replacement.Key, $"[{replacement.Id}]");
        }
    }

    //If they are the same as the default, don't save it - so that if the system wide template is changed, this scheduledtask email will change with it.
    private async Task ValidateEscalationEmailAsync(ScheduledTask scheduleTask)
    {
        // The defaults are read on every save, so the comparison always uses the current
        // system-wide template.
        var emailBody = await defaultEmailTemplateRepository.GetScheduledTaskEscalationDefaultBodyAsync()
            .ConfigureAwait(false);
        var emailSubject = await defaultEmailTemplateRepository.GetScheduledTaskEscalationDefaultSubjectAsync()
            .ConfigureAwait(false);

        // Both fields must match for either to be blanked. If only one matches, both are saved as
        // entered.
        if (scheduleTask.EscalationMessage == emailBody && scheduleTask.EscalationSubject == emailSubject)
        {
            scheduleTask.EscalationMessage = string.Empty;
            scheduleTask.EscalationSubject = string.Empty;
        }
    }
}
