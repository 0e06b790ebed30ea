/*
 * Builds translation dictionaries for the client from the String resource file. English (en-GB)
 * keys form the base, culture values and translated lookups fill them, and core object names from
 * a database override matching keys. LoadFile and LoadRawData decide from two timestamps whether
 * the caller's cached copy is still current, and only rebuild content when it is not.
 * GetFilelastModified supplies one of those timestamps by reading a cache file's write time and
 * discarding it when the translations were generated later.
 */
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Translations;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Interfaces.Services.Locales;
using RENBEBEX.PrinoNex.Managers.Locales;
using RENBEBEX.PrinoNex.Models.Responses.Locales;

using Microsoft.Extensions.Hosting;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Domain.Databases;
using System.Linq;
using ITranslationService = RENBEBEX.BOL.Interfaces.Services.Translations.ITranslationService;

namespace RENBEBEX.PrinoNex.Services.Locales;

public class TranslationFileService : ITranslationFileService
{
    private readonly ITranslationService _translationService;
    private readonly ICoreObjectManager _coreObjectManager;
    private readonly IAppSettings _appSettings;
    private readonly IHostEnvironment _hostEnvironment;
    private readonly IDataDatabaseRepository _dataDatabaseRepository;
    public TranslationFileService(IHostEnvironment hostEnvironment, IDataDatabaseRepository dataDatabaseRepository, ITranslationService translationService, ICoreObjectManager coreObjectManager, IAppSettings appSettings)
    {
        this._hostEnvironment = hostEnvironment;
        this._dataDatabaseRepository = dataDatabaseRepository;
        this._translationService = translationService;
        this._coreObjectManager = coreObjectManager;
        this._appSettings = appSettings;
    }

    /// <summary>
    /// Starts from every en-GB resource key, fills each value through Translation.TranslateAndFill
    /// with overrides on and no culture, then lays core object translations from one database over
    /// the result. The culture argument only affects those core overrides.
    /// </summary>
    public async Task<IDictionary<string, string>> BuildAllTranslationsAsync(string culture, ISettings settings)
    {
        IDictionary<string, string> translations = this.TranslationKeys();

        foreach (string key in translations.Keys)
        {
            translations[key] = Translation.TranslateAndFill(key, true, null);

        }

        // A missing or non-positive database id falls back to the first database the repository
        // returns. With no databases at all, no core overrides are added and the resource values
        // are returned as they are.
        if (settings.CurrentDatabaseID == null || settings.CurrentDatabaseID <= 0)
        {
            IEnumerable<Database> databases = await this._dataDatabaseRepository.GetAllAsync().ConfigureAwait(false);
            if (databases.Any())
            {
               translations = this.AddCoreOverrides(translations, culture, databases.FirstOrDefault().Id);
            }
        }
        else
        {
            translations = this.AddCoreOverrides(translations, culture, (int)settings.CurrentDatabaseID);
        }

        return translations;
    }

    /// <summary>
    /// Every key comes from the en-GB resource set with an empty value, so the key list is the same
    /// whatever the current culture.
    /// </summary>
    public IDictionary<string, string> TranslationKeys()
    {
        IDictionary<string, string> keys = new Dictionary<string, string>();

        // createIfNotExists and tryParents are both true here, so the English set is loaded on
        // demand rather than coming back null.
        ResourceSet resourceSet = App_GlobalResources.String.ResourceManager.GetResourceSet(CultureInfo.GetCultureInfo("en-GB"), true, true);
        foreach (DictionaryEntry dictionaryEntry in resourceSet)
        {
            keys.Add(dictionaryEntry.Key.ToString(), string.Empty);
        }

        return keys;
    }

    /// <summary>
    /// Returns the exact culture's resource values and adds any key it lacks from en-GB, so the
    /// result always covers every English key. For example, if fr-FR has only Save, the dictionary
    /// holds the French Save plus every other key in English.
    /// </summary>
    public Dictionary<string, string> ResourceFileToDictionary(CultureInfo culture)
    {
        // With createIfNotExists and tryParents false, this returns null when that exact culture's
        // set is not already loaded or has no resources; the null check then leaves only the
        // English cascade.
        ResourceSet resourceSet = App_GlobalResources.String.ResourceManager.GetResourceSet(culture, false, false);
        Dictionary<string, string> resourceFileValues = new Dictionary<string, string>();

        if (resourceSet != null)
        {
            // Insert all of the source translations
            foreach (DictionaryEntry dictionaryEntry in resourceSet)
            {
                resourceFileValues.Add(dictionaryEntry.Key.ToString(), dictionaryEntry.Value!.ToString());
            }
        }

        // Cascade any missing translations from English
        ResourceSet cascade = App_GlobalResources.String.ResourceManager.GetResourceSet(CultureInfo.GetCultureInfo("en-GB"), true, true);
        foreach (DictionaryEntry dictionaryEntry in cascade)
        {
            if (!resourceFileValues.ContainsKey(dictionaryEntry.Key.ToString()))
            {
                resourceFileValues.Add(dictionaryEntry.Key.ToString(), dictionaryEntry.Value!.ToString());
            }
        }

        return resourceFileValues;
    }

    /// <summary>
    /// lastChange is the caller's copy time and contentModified the source time. Content is rebuilt
    /// unless both are given and lastChange is at or after contentModified, compared in UTC. For
    /// example, a copy from 10:00 against a source from 09:30 is current, so only LastModified is
    /// set.
    /// </summary>
    public TranslationResponse LoadFile(string culture, DateTime? lastChange, DateTime? contentModified, int databaseId)
    {
        TranslationResponse response = new TranslationResponse();
        bool cachedFileIsCurrent = false;
        if (contentModified.HasValue)
        {
            if (lastChange.HasValue)
            {
                cachedFileIsCurrent = lastChange.Value.ToUniversalTime() >= contentModified.Value.ToUniversalTime();
            }

            if (cachedFileIsCurrent)
            {
                // When the cached copy is current, Content is left as the new response sets it, so
                // the caller keeps its own copy.
                response.LastModified = DateTime.Now;
            }
            else
            {
                response.Content = this.LoadAndTranslateFile(culture, databaseId);
                response.LastModified = DateTime.Now;
            }
        }
        else
        {
            // With no source time there is nothing to compare against, so content is always
            // rebuilt and LastModified is not set.
            response.Content = this.LoadAndTranslateFile(culture, databaseId);
        }
        return response;
    }

    /// <summary>
    /// Same freshness rule as LoadFile, but it rebuilds through LoadRawTranslations. That method
    /// returns a whole new response object, so LastModified has to be set after the assignment.
    /// </summary>
    public RawTranslationResponse LoadRawData(string culture, DateTime? lastChange, DateTime? contentModified)
    {
        RawTranslationResponse response = new RawTranslationResponse();
        bool cachedFileIsCurrent = false;
        if (contentModified.HasValue)
        {
            if (lastChange.HasValue)
            {
                cachedFileIsCurrent = lastChange.Value.ToUniversalTime() >= contentModified.Value.ToUniversalTime();
            }

            if (cachedFileIsCurrent)
            {
                response.LastModified = DateTime.Now;
            }
            else
            {
                response = this.LoadRawTranslations(culture);
                response.LastModified = DateTime.Now;
            }
        }
        else
        {
            response = this.LoadRawTranslations(culture);
        }
        return response;
    }

    /// <summary>
    /// The strCacheFile's write time replaces the contentModified passed in, and a read failure
    /// clears it to null. The result is null when the translations for this database and culture
    /// were generated after that time. A null result, passed to LoadFile as contentModified, makes
    /// it rebuild the content.
    /// </summary>
    public DateTime? GetFilelastModified(int databaseId, string culture, string strCacheFile, DateTime? contentModified)
    {
        if (File.Exists(strCacheFile))
        {
            try
            {
                contentModified = File.GetLastWriteTime(strCacheFile);
            }
            catch (Exception)
            {
                contentModified = null;
            }
        }

        if (contentModified.HasValue)
        {
            CultureInfo cultureInfo = new CultureInfo(culture);
            DateTime? generatedDateTime = this._translationService.GetGeneratedDateTime(databaseId, cultureInfo);

            if (generatedDateTime.HasValue)
            {
                // Both times are compared in UTC, because File.GetLastWriteTime gives local time.
                if (generatedDateTime.Value.ToUniversalTime() > contentModified.Value.ToUniversalTime())
                {
                    contentModified = null;
                }
            }
        }

        return contentModified;
    }

    /// <summary>
    /// Translates every key from ResourceFileToDictionary for the given culture with overrides
    /// included, then overlays the core object translations for this database.
    /// </summary>
    private Dictionary<string, string> LoadAndTranslateFile(string culture, int databaseId)
    {
        CultureInfo cultureInfo = new CultureInfo(culture);
        Dictionary<string, string> resourceFileValues = this.ResourceFileToDictionary(cultureInfo);

        Dictionary<string, string> content = new Dictionary<string, string>();
        foreach (KeyValuePair<string, string> resourceFileValue in resourceFileValues)
        {
            content.Add(resourceFileValue.Key, this._translationService.GetTranslation(resourceFileValue.Key, true, cultureInfo));
        }

        // A core object key that is already a resource key overwrites it, as in AddCoreOverrides.
        IEnumerable<KeyValuePair<string, string>> coreObjectTranslations = this._translationService.GetCoreObjectTranslations(culture, databaseId);
        foreach (KeyValuePair<string, string> coreObjectTranslation in coreObjectTranslations)
        {
            content[coreObjectTranslation.Key] = coreObjectTranslation.Value;
        }

        return content;
    }

    /// <summary>
    /// Pairs each resource key with its raw translation for the culture and adds core object names
    /// from every database for that culture's language id.
    /// </summary>
    public RawTranslationResponse LoadRawTranslations(string culture)
    {
        CultureInfo cultureInfo = new CultureInfo(culture);
        Dictionary<string, string> resourceFileValues = this.ResourceFileToDictionary(cultureInfo);
        RawTranslationResponse response = new RawTranslationResponse();
        response.Content = new Dictionary<string, string>();

        foreach (KeyValuePair<string, string> resourceFileValue in resourceFileValues)
        {
            response.Content.Add(resourceFileValue.Key, this._translationService.GetRawTranslation(resourceFileValue.Key, cultureInfo));
        }
        int languageId = this._translationService.GetLanguageId(cultureInfo);
        // The async manager call is waited on synchronously because this method is not async.
        response.CoreObjectNames = this._coreObjectManager.GetCoreObjectsAcrossAllAsync(languageId).GetAwaiter().GetResult();
        // In test mode each core object name is copied with a trailing tilde, for example Site
        // becomes Site~, into new dictionaries keyed the same way.
        if (this._appSettings.TestTranslations)
        {
            Dictionary<int, Dictionary<string, string>> testCoreObjectNames = new ();
            foreach (KeyValuePair<int, Dictionary<string, string>> kvp in response.CoreObjectNames)
            {
                Dictionary<string, string> newTestDictionary = new ();
                foreach(KeyValuePair<string, string> kvp1 in kvp.Value)
                {
                    newTestDictionary.Add(kvp1.Key, kvp1.Value + "~");
                }
                testCoreObjectNames.Add(kvp.Key, newTestDictionary);
            }
            response.CoreObjectNames = testCoreObjectNames;
        }

        return response;
    }

    /// <summary>
    /// Writes into and returns the same dictionary it was given, so a core object key that already
    /// exists replaces the resource value.
    /// </summary>
    private IDictionary<string, string> AddCoreOverrides(IDictionary<string, string> translations, string culture, int databaseId)
    {
        IEnumerable<KeyValuePair<string, string>> coreObjectTranslations = Managers.Locales.Translation.GetCoreObjectTranslations(culture, databaseId);
        foreach (KeyValuePair<string, string> coreObjectTranslation in coreObjectTranslations)
        {
            translations[coreObjectTranslation.Key] = coreObjectTranslation.Value;
        }

        return translations;
    }
}
