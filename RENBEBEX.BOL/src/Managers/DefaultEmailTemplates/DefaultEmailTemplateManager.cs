/*
 * Reads and saves default email templates for an object type, converting between two forms of the
 * text. In the stored form a placeholder appears as its id in square brackets, and in the editable
 * form it appears as its key. GetAllAsync turns ids into keys and maps the templates to id–text
 * pairs, while UpdateBatchAsync turns keys back into ids and saves each template. Both first load
 * the placeholders for the object type.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Interfaces.Managers.DefaultEmailTemplates;
using RENBEBEX.BOL.Interfaces.Managers.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Data.DefaultEmailTemplates;
using RENBEBEX.DAL.Entities.Emails;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Managers.DefaultEmailTemplates
{
    public class DefaultEmailTemplateManager : IDefaultEmailTemplateManager
    {
        private readonly IDefaultEmailTemplateRepository _defaultEmailTemplateRepository;
        private readonly IEmailPlaceholderManager _emailPlaceholderManager;
        private readonly IMapper _mapper;

        public DefaultEmailTemplateManager(
           IMapper mapper, 
           IDefaultEmailTemplateRepository defaultEmailTemplateRepository,
           IEmailPlaceholderManager emailPlaceholderManager)
        {
            _mapper = mapper;
            _defaultEmailTemplateRepository = defaultEmailTemplateRepository;
            _emailPlaceholderManager = emailPlaceholderManager;
        }

        public async Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync(ObjectType objectType)
        {
            var results = await _defaultEmailTemplateRepository.GetAllAsync(objectType).ConfigureAwait(false);            
            var placeholders = await _emailPlaceholderManager.GetPlaceholdersAsync(objectType).ConfigureAwait(false);

            foreach (var result in results)
            {
                // Templates are changed in place before mapping, so the mapped pairs carry the key
                // form of the text.
                result.Default = ReplaceIdsWithKeys(result.Default, placeholders);
            }

            return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(results);
        }

        public async Task UpdateBatchAsync(ObjectType objectType, IEnumerable<KeyValuePair<DefaultEmailTemplate, string>> defaultTemplates)
        {
            var placeholders = await _emailPlaceholderManager.GetPlaceholdersAsync(objectType).ConfigureAwait(false);

            foreach (var template in defaultTemplates)
            {
                // Templates are converted and saved one at a time, and each save is awaited before
                // the next one starts.
                var value = ReplaceKeysWithIds(template.Value, placeholders);
                await _defaultEmailTemplateRepository.UpdateDefaultTemplateAsync(template.Key, value).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// With a placeholder of Id 7 and Key K, "Hi [7]" becomes "Hi K". Placeholders are applied
        /// in the order given, and string.Replace here is ordinal and case-sensitive. Null input is
        /// returned unchanged.
        /// </summary>
        private string ReplaceIdsWithKeys(string input, IEnumerable<EmailPlaceholder> emailPlaceholders)
        {
            if (input != null)
            {
                foreach (var e in emailPlaceholders)
                {
                    input = input.Replace($"[{e.Id}]", e.Key);
                }
            } 
            
            return input;
        }

        /// <summary>
        /// This is the reverse of ReplaceIdsWithKeys: every occurrence of a key becomes its
        /// bracketed id. Keys are replaced one after another, so when one key's text occurs inside
        /// another, the outcome depends on the order of the placeholders.
        /// </summary>
        private string ReplaceKeysWithIds(string input, IEnumerable<EmailPlaceholder> emailPlaceholders)
        {
            if (input != null)
            {
                foreach (var e in emailPlaceholders)
                {
                    input = input.Replace(e.Key, $"[{e.Id}]");
                }
            }
            
            return input;
        }
    }
}
