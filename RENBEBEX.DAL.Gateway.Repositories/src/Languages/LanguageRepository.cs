/*
 * Reads languages from tblLanguages and projects each row into a Language with code, display name
 * and id, either one language by code or all of them.
 */
using RENBEBEX.BOL.Domain.Translations;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Languages;
using RENBEBEX.DAL.Gateway.Entities.Locales;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Gateway.Repositories.Languages
{
    public class LanguageRepository : BaseRepository, ILanguageRepository
    {
        public LanguageRepository(Lazy<GatewayContext> lazyContext) : base(lazyContext) { }

        public Task<Language> GetAsync(string languageCode)
        {
            // Both sides are upper-cased so the lookup ignores case; for example, "en" matches a
            // stored "EN". FirstOrDefaultAsync yields null when nothing matches.
            return Context.tblLanguages.Where(l => l.sLanguageCode.ToUpper() == languageCode.ToUpper()).Select(item => new Language
            {
                Code = item.sLanguageCode,
                Name = item.sDisplayName,
                Id = item.lLanguageID
            }
            ).FirstOrDefaultAsync();
        }

        public Task<IEnumerable<Language>> GetAllAsync()
        {
            return AsyncHelper.Async(() =>
            {
                // AsEnumerable does not run the query, so it executes only when the caller
                // enumerates the result, through this repository's context.
                return Context.tblLanguages.Select(item => new Language
                {
                    Code = item.sLanguageCode,
                    Name = item.sDisplayName,
                    Id = item.lLanguageID
                }).AsEnumerable();
            });
        }
    }
}
