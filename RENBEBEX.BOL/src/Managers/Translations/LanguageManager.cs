/*
 * Reads languages from the language repository, including an alphabetical list of selectable
 * languages.
 */
using RENBEBEX.BOL.Domain.Translations;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Languages;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Translations;

namespace RENBEBEX.BOL.Managers.Translations
{
	public class LanguageManager : ILanguageManager
	{
		private readonly ILanguageRepository _languageRepository;
		private readonly IAppSettings _appSettings;

		public LanguageManager(ILanguageRepository languageRepository, IAppSettings appSettings)
		{
			_languageRepository = languageRepository;
			_appSettings = appSettings;
		}

		public Task<Language> GetAsync(string languageCode)
		{
			return _languageRepository.GetAsync(languageCode);
		}

		public async Task<IEnumerable<Language>> GetSelectableLanguagesAsync()
		{
			// The list is sorted by Name with the default string comparer. OrderBy is lazy, so the
			// sorting runs when the result is enumerated.
			List<Language> languages = new List<Language>(await _languageRepository.GetAllAsync().ConfigureAwait(false));
			return languages.OrderBy(x => x.Name);
		}
	}
}
