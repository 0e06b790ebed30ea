/*
 * Combines translation data across every data database returned by the database repository. One
 * method finds the latest generated time of the translations for a culture. The other builds, per
 * database id, a dictionary of core objects for a language, getting a repository for each database
 * from the injected factory.
 */
using RENBEBEX.BOL.Domain.Databases;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Translations;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Translations;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using System.Globalization;

namespace RENBEBEX.BOL.Managers.Translations
{
	public class CoreObjectManager : ICoreObjectManager
	{
		private readonly IDataDatabaseRepository _databaseRepository;
		private readonly ITranslationService _translationService;
		/// <summary>
		/// Maps a database id to a core object repository for that database.
		/// </summary>
		private readonly Func<int, ICoreObjectRepository> _coreObjectRepositoryFactory;

		public CoreObjectManager(IDataDatabaseRepository databaseRepository,
			ITranslationService translationService,
			Func<int, ICoreObjectRepository> coreObjectRepositoryFactory)
		{
			_databaseRepository = databaseRepository;
			_translationService = translationService;
			_coreObjectRepositoryFactory = coreObjectRepositoryFactory;
		}
		public async Task<DateTime?> GetModifiedAcrossAllAsync(CultureInfo culture)
		{
			DateTime? date = null;

			IEnumerable<Database> arrDbs = await _databaseRepository.GetAllAsync().ConfigureAwait(false);

			foreach (Database database in arrDbs)
			{
				DateTime? s = _translationService.GetGeneratedDateTime(database.Id, culture);
				if (s != null)
				{
					// With a null date, the lifted comparison s > date is false, so the date ==
					// null test is what stores the first value. Times 1 May, then 3 May, then 2
					// May end as 3 May. With no databases or no times, null is returned.
					if (s > date || date == null)
					{
						date = (DateTime)s;
					}
				}
			}
			return date;
		}
		public async Task<Dictionary<int, Dictionary<string, string>>> GetCoreObjectsAcrossAllAsync(int languageId)
		{
			Dictionary<int, Dictionary<string, string>> result = new Dictionary<int, Dictionary<string, string>>();

			IEnumerable<Database> arrDbs = await _databaseRepository.GetAllAsync().ConfigureAwait(false);

			foreach (Database database in arrDbs)
			{
				Dictionary<string, string> coreObjects = new Dictionary<string, string>();
				coreObjects.AddRange(await _coreObjectRepositoryFactory(database.Id).GetAsync(languageId).ConfigureAwait(false));
				// Dictionary.Add throws if two databases share an id.
				result.Add(database.Id, coreObjects);
			}

			return result;
		}
	}
}
