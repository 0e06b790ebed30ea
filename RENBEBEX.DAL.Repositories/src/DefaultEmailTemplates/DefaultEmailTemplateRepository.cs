/*
 * Reads and writes default email template texts kept in the TblDefaults set, whose integer Id
 * values match DefaultEmailTemplate members. GetAllAsync picks one of three fixed id lists by
 * object type and returns only the rows in that list. The two scheduled-task getters each read a
 * single entry. UpdateDefaultTemplateAsync inserts or overwrites one entry and saves it. All
 * access goes through the Context the base repository builds from the lazily created
 * DataDBContext.
 */
using Microsoft.EntityFrameworkCore;
using RENBEBEX.BOL.Interfaces.Repositories.Data.DefaultEmailTemplates;
using System;
using System.Threading.Tasks;
using RENBEBEX.DAL.Entities.Emails;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Objects;
using System.Linq;
using RENBEBEX.BOL.Domain.Enums.Emails;

namespace RENBEBEX.DAL.Repositories.DefaultEmailTemplates


{
	public class DefaultEmailTemplateRepository : BaseRepository, IDefaultEmailTemplateRepository
	{
        /// <summary>
        /// Each list holds subject and body ids in pairs, so an object type's templates come back
        /// together. A template id left out of every list is never returned by GetAllAsync, even
        /// when its row exists.
        /// </summary>
        private readonly List<DefaultEmailTemplate> _filterListForMonitoringSchedules = new List<DefaultEmailTemplate> { 
            DefaultEmailTemplate.MonitoringScheduleEscalationDefaultSubject,
            DefaultEmailTemplate.MonitoringScheduleEscalationDefaultBody,
            DefaultEmailTemplate.MonitoringScheduleExpiredDefaultSubject,
            DefaultEmailTemplate.MonitoringScheduleExpiredDefaultBody,
            DefaultEmailTemplate.MonitoringScheduleFacilityStatusChangeDefaultSubject,
            DefaultEmailTemplate.MonitoringScheduleFacilityStatusChangeDefaultBody,
            DefaultEmailTemplate.MonitoringScheduleAssignmentDefaultSubject,
            DefaultEmailTemplate.MonitoringScheduleAssignmentDefaultBody,
            DefaultEmailTemplate.MonitoringFailureDefaultSubject,
            DefaultEmailTemplate.MonitoringFailureDefaultBody,
            DefaultEmailTemplate.AutomatedReminderWithStartSurveyDefaultSubject,
            DefaultEmailTemplate.AutomatedReminderWithStartSurveyDefaultBody
        };

        private readonly List<DefaultEmailTemplate> _filterListForScheduledTasks = new List<DefaultEmailTemplate> {
            DefaultEmailTemplate.ScheduledTaskEscalationEmailSubject,
            DefaultEmailTemplate.ScheduledTaskEscalationEmailBody
        };

        private readonly List<DefaultEmailTemplate> _filterListForCompletenessChecker = new List<DefaultEmailTemplate> {
            DefaultEmailTemplate.CompletenessCheckerAssignmentAdvisement_DefaultSubject,
            DefaultEmailTemplate.CompletenessCheckerAssignmentAdvisement_DefaultBody,
            DefaultEmailTemplate.CompletenessCheckerStatusNotification_DefaultSubject,
            DefaultEmailTemplate.CompletenessCheckerStatusNotification_DefaultBody,
        };

        public DefaultEmailTemplateRepository(Lazy<DataDBContext> context) : base(context)
        {
        } // Constructor



        public async Task<IEnumerable<DefaultEmailTemplateResult>> GetAllAsync(ObjectType objectType)
        {
            List<DefaultEmailTemplate> filterList;

            // Object types other than the three handled here get an empty filter, so the query
            // matches no rows and an empty collection is returned rather than every default.
            if (objectType == ObjectType.MonitoringSchedule)
                filterList = _filterListForMonitoringSchedules;
            else if (objectType == ObjectType.CompletenessChecker)
                filterList = _filterListForCompletenessChecker;
            else if (objectType == ObjectType.ScheduledTask)
                filterList = _filterListForScheduledTasks;
            else
                filterList = new List<DefaultEmailTemplate>();

            // Each row's integer Id is cast to the enum and checked against the chosen list. For
            // example, with ScheduledTask only the rows whose Id equals
            // ScheduledTaskEscalationEmailSubject or ScheduledTaskEscalationEmailBody come back.
            return await Context.TblDefaults.Where(x => filterList.Contains((DefaultEmailTemplate)x.Id))
                .ToListAsync().ConfigureAwait(false);
        } // method

        public async Task<string> GetScheduledTaskEscalationDefaultSubjectAsync()
        {
            // Finds the row by the enum's integer value and returns its Default text. The body
            // getter below works the same way for the body entry.
            var result = await Context.TblDefaults.FirstOrDefaultAsync(x => x.Id == (int)DefaultEmailTemplate.ScheduledTaskEscalationEmailSubject).ConfigureAwait(false);
            return result.Default;
        } // method

        public async Task<string> GetScheduledTaskEscalationDefaultBodyAsync()
        {
            var result = await Context.TblDefaults.FirstOrDefaultAsync(x => x.Id == (int)DefaultEmailTemplate.ScheduledTaskEscalationEmailBody).ConfigureAwait(false);
            return result.Default;
        } // method

        public async Task UpdateDefaultTemplateAsync(DefaultEmailTemplate id, string newText)
        {
            // When a row exists it is changed in place and saved through change tracking.
            // Otherwise a new row is added with the enum's integer value as its Id. Either way,
            // the single SaveChangesAsync call below persists the result.
            var existingTemplate = await Context.TblDefaults.FirstOrDefaultAsync(x => x.Id == (int)id).ConfigureAwait(false);

            if (existingTemplate != null)
                existingTemplate.Default = newText;
            else
            {
                var newTemplate = new DefaultEmailTemplateResult
                {
                    Id = (int)id,
                    Default = newText
                };
                Context.TblDefaults.Add(newTemplate);
            }
            await Context.SaveChangesAsync().ConfigureAwait(false);
        } // method
    } // class
}
