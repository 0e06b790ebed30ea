/*
 * Loads the placeholders for an object type and an optional default template. It localizes each
 * key and description in place through the translation service and returns the placeholders sorted
 * by key.
 */
using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Interfaces.Managers.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Emails;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.DAL.Entities.Emails;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Managers.Emails
{
    public class EmailPlaceholderManager : IEmailPlaceholderManager
    {
        private readonly IOutgoingEmailRepository _emailRepository;
        private readonly ITranslationService _translationService;

        public EmailPlaceholderManager(
            IOutgoingEmailRepository emailRepository,
            ITranslationService translationService)  
        {
            _emailRepository = emailRepository;
            _translationService = translationService;
        }

        public async Task<IEnumerable<EmailPlaceholder>> GetPlaceholdersAsync(ObjectType objectType, DefaultEmailTemplate? defaultText)
        {
            var placeholders = await _emailRepository.GetEmailPlaceholdersAsync(objectType, defaultText).ConfigureAwait(false);
            foreach (var placeholder in placeholders)
            {
                var translatedValue = _translationService.CleanAndTranslate(placeholder.Key);
                // A key that translates to itself is kept as stored; otherwise it becomes the
                // translation in current-culture upper case inside brackets, so a translation of
                // Name becomes [NAME].
                if (translatedValue != placeholder.Key)
                {
                    placeholder.Key = "[" + translatedValue.ToUpper(CultureInfo.CurrentCulture) + "]";
                }

                // The description is the translation of Value, not of the key.
                placeholder.Description = _translationService.GetTranslation(placeholder.Value);
            }

            // Sorting follows the translated keys, and ToList fixes that order so it is not
            // recomputed on each enumeration.
            return placeholders.OrderBy(x => x.Key).ToList();
        }
    }
}
