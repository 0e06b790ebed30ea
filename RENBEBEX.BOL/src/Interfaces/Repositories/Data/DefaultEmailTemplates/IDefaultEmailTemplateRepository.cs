/*
 * Reads and updates default email template texts. Templates are listed per ObjectType, the
 * scheduled task escalation body and subject each come back as a single string, and updates name a
 * template by its DefaultEmailTemplate value.
 */
using RENBEBEX.DAL;
namespace RENBEBEX.BOL.Interfaces.Repositories.Data.DefaultEmailTemplates
{
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using RENBEBEX.BOL.Domain.Enums.Emails;
	using RENBEBEX.BOL.Domain.Enums.Objects;
	using RENBEBEX.DAL.Entities.Emails;

    public interface IDefaultEmailTemplateRepository
    {
        Task<IEnumerable<DefaultEmailTemplateResult>> GetAllAsync(ObjectType objectType);

        Task<string> GetScheduledTaskEscalationDefaultBodyAsync();

        Task<string> GetScheduledTaskEscalationDefaultSubjectAsync();

        /// <summary>
        /// The parameter named defaultTemplateId is a DefaultEmailTemplate value, not an int, and
        /// newText is the full replacement text.
        /// </summary>
        Task UpdateDefaultTemplateAsync(DefaultEmailTemplate defaultTemplateId, string newText);
    }
}
