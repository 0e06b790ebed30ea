/*
 * Declares async reads of the default subject and body text for scheduled-task escalation.
 */
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data;

public interface IDefaultTextRepository
{
    Task<string> GetScheduledTaskEscalationDefaultBodyAsync();

    Task<string> GetScheduledTaskEscalationDefaultSubjectAsync();
}
