/*
 * Reads languages and translation overrides from the gateway context and from the current data
 * database. GetOverrides builds one dictionary in three passes. Culture-specific and default
 * "OBC_" entries are added first, then core display names, then "Data UDF" options. Later passes
 * overwrite earlier keys through the indexer. When the gateway context is null, the list methods
 * return null.
 */
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.ClientData.Translations;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Translations;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Entities.Options;
using RENBEBEX.DAL.Gateway;
using RENBEBEX.DAL.Gateway.Entities.Locales;
using tblGlobalLanguage = RENBEBEX.DAL.Gateway.tblGlobalLanguage;

namespace RENBEBEX.BOL.Managers.Translations
{
	public class LegacyLanguageManager : ILegacyLanguageManager
	{
		private readonly GatewayContext _entities;
		private readonly Lazy<DataDBContext> _currentDb;
		private readonly IAppSettings _appSettings;

		public LegacyLanguageManager(
			GatewayContext entities,
			Lazy<DataDBContext> currentDb,
			IAppSettings appSettings)
		{
			_entities = entities;
			_currentDb = currentDb;
			_appSettings = appSettings;
		}

		public ICollection<LanguageItem> Get()
		{
			return _entities?.tblLanguages?.Select(item => new LanguageItem
			{
				Id = item.lLanguageID,
				DisplayName = item.sDisplayName,
				LanguageCode = item.sLanguageCode
			}).ToList();
		}

		public LanguageItem Get(int id)
		{
			return Get().FirstOrDefault(i => i.Id == id);
		}

		// This is the old OBC_XX overrides
		public Dictionary<string, TranslationOverride> GetOverrides(string sCulture)
		{
			if (_entities == null)
			{
				return null;
			}
			// A default-language "OBC_" entry is kept only if no entry for the requested culture
			// has the same key, so culture-specific values win.
			List<tblGlobalLanguage> userDefinedFieldOverrides = GetUserDefinedFieldOverrides().ToList();
			List<tblGlobalLanguage> languageSpecificOverrides = _entities.tblGlobalLanguages.Where(a => a.LanguageValue == sCulture).ToList();
			userDefinedFieldOverrides = userDefinedFieldOverrides.Where(x => !languageSpecificOverrides.Exists(y => y.KeyValue == x.KeyValue)).ToList();
			Dictionary<string, TranslationOverride> dictionary = new Dictionary<string, TranslationOverride>();
			languageSpecificOverrides.AddRange(userDefinedFieldOverrides);

			foreach (tblGlobalLanguage o in languageSpecificOverrides)
			{
				// Add throws if the culture-specific rows hold the same key twice.
				dictionary.Add(o.KeyValue, new TranslationOverride
				{
					Override = o.DisplayValue,
					IsCore = false
				});
			}
			// languageId is null when no language has this code, and it is passed to the stored
			// procedure as null.
			int? languageId = _entities?.tblLanguages.FirstOrDefault(c => c.sLanguageCode == sCulture)?.lLanguageID;
			if (_currentDb.Value != null)
			{
				// Keys are the default name with spaces removed. An empty display name falls back
				// to the default name, and with TestTranslations on a "~" is appended to mark
				// translated text. These entries replace any earlier entry with the same key.
				foreach (DAL.Results.Locales.sproc_WEB_Globalisation_DisplayNames_Result displayName in _currentDb.Value.sproc_WEB_Globalisation_DisplayNames(1, languageId))
				{
					string s = displayName.sDisplayName;
					if (string.IsNullOrEmpty(s))
					{
						s = displayName.sDefaultName;
					}
					if (_appSettings.TestTranslations)
					{
						s += "~";
					}
					dictionary[displayName.sDefaultName.Replace(" ", "")] = new TranslationOverride
					{
						Override = s,
						IsCore = true
					};
				}
				// Runs last, so an option whose default text starts with "Data UDF" overrides any
				// earlier entry with the same space-stripped key.
				foreach (tblOption db in _currentDb.Value.tblOptions.Where(c => c.sDefault != null && c.sDefault.StartsWith("Data UDF")).ToList())
				{
					string str = db.sDefault.Replace(" ", string.Empty);
					dictionary[str] = new TranslationOverride
					{
						Override = db.sLocal,
						IsCore = true
					};
				}
			}
			return dictionary;
		}

		public IEnumerable<tblGlobalLanguage> GetUserDefinedFieldOverrides()
		{
			return _entities?.tblGlobalLanguages.Where(a => a.LanguageValue == "Default" && a.KeyValue.StartsWith("OBC_"));
		}

		public IEnumerable<tblGlobalLanguage> GetOverrideValues(string key)
		{
			return _entities.tblGlobalLanguages.Where(x => x.KeyValue == key);
		}
	}
}
