/*
 * Declares one async query listing EmailPlaceholder entities for an object type, with an optional
 * DefaultEmailTemplate argument that defaults to null.
 */
using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.DAL.Entities.Emails;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Emails
{
    public interface IEmailPlaceholderManager
    {
        Task<IEnumerable<EmailPlaceholder>> GetPlaceholdersAsync(ObjectType objectType, DefaultEmailTemplate? defaultText = null);
    }
}
