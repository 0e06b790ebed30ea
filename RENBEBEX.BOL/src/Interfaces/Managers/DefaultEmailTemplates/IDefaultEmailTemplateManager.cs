using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Domain.Enums.Objects;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.DefaultEmailTemplates
{
    /// <summary>
    /// Default email templates, held per object type.
    /// </summary>
    public interface IDefaultEmailTemplateManager
    {
        /// <summary>
        /// Get all default email templates mapped to their current template value
        /// </summary>
        /// <param name="objectType"></param>
        /// <returns></returns>
        Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync(ObjectType objectType);

        /// <summary>
        /// Save all default template values for the given object type
        /// </summary>
        /// <param name="objectType"></param>
        /// <param name="defaultTemplates"></param>
        /// <returns></returns>
        Task UpdateBatchAsync(ObjectType objectType, IEnumerable<KeyValuePair<DefaultEmailTemplate, string>> defaultTemplates);
    }
}
