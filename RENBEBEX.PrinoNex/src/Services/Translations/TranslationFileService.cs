/*
 * Builds translation dictionaries for clients from the application's string resources. Keys come
 * from the en-GB resource set, and values are filled through the Translation helper or the
 * injected ITranslationService. Core object translations for a database are then laid over them,
 * replacing values with the same key. LoadFile and LoadRawData use two timestamps to decide
 * whether to send content at all. GetFilelastModified supplies the content timestamp they compare
 * against and discards it when translations were generated after the cache file was written.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Translations;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.PrinoNex.App_GlobalResources;
using RENBEBEX.PrinoNex.AppCode;
using RENBEBEX.PrinoNex.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Models.Api.Response.Translations;
using Microsoft.Extensions.Hosting;

namespace RENBEBEX.PrinoNex.Services.Translations
{
    public class TranslationFileService : ITranslationFileService
    {
        private readonly ITranslationService _translationService;
        private readonly ICoreObjectManager _coreObjectManager;
        private readonly IHostEnvironment _hostEnvironment;
        private readonly IDataDatabaseRepository _dataDatabaseRepository;
        
        public TranslationFileService(IHostEnvironment hostEnvironment, IDataDatabaseRepository dataDatabaseRepository, ITranslationService translationService, ICoreObjectManager coreObjectManager)
        {
            _hostEnvironment = hostEnvironment;
            _dataDatabaseRepository = dataDatabaseRepository;
            _translationService = translationService;
            _coreObjectManager = coreObjectManager;
        }

        /// <summary>
        /// Every key is filled for the ambient culture, because TranslateAndFill gets a null
        /// culture. The culture argument only selects which core object overrides apply.
        /// </summary>
        public async Task<IDictionary<string, string>> BuildAllTranslationsAsync(string culture, ISettings settings)
        {
            IDictionary<string, string> translations = TranslationKeys();

            foreach (var translationKey in translations.Keys)
            {
                translations[translationKey] = Translation.TranslateAndFill(translationKey, true, null);
            }

            // Without a positive current database id, overrides come from the first database
            // GetAllAsync returns. With no databases at all, the filled resource values are
            // returned without overrides.
            if (settings.CurrentDatabaseID == null || settings.CurrentDatabaseID <= 0)
            {
                var firstDb = await _dataDatabaseRepository.GetAllAsync().ConfigureAwait(false);
                if (firstDb.Any())
                {
                    var dbId = firstDb.FirstOrDefault().Id;
                    translations = AddCoreOverrides(translations, culture, dbId);
                }
            }
            else
            {
                translations = AddCoreOverrides(translations, culture, settings.CurrentDatabaseID.Value);
            }

            return translations;
        }
        
        public IDictionary<string, string> TranslationKeys()
        {
            IDictionary<string, string> returnedTranslations = new Dictionary<string, string>();

            // The en-GB set is loaded if needed and may fall back to parent resources. Its values
            // become empty placeholders, because only the keys matter here.
            var resourceSet = App_GlobalResources.String.ResourceManager.GetResourceSet(CultureInfo.GetCultureInfo("en-GB"), true, true);
            foreach (DictionaryEntry entry in resourceSet)
            {
                returnedTranslations.Add(entry.Key.ToString()!, string.Empty);
            }

            return returnedTranslations;
        }

        public Dictionary<string, string> ResourceFileToDictionary(CultureInfo culture)
        {
            // createIfNotExists and tryParents are both false, so the culture's own set is used
            // only if it is already loaded. A null result is skipped.
            var resources = App_GlobalResources.String.ResourceManager.GetResourceSet(culture, false, false);
            var localisedDictionary = new Dictionary<string, string>();
            if (resources != null)
            {
                foreach (DictionaryEntry entry in resources)
                {
                    localisedDictionary.Add(entry.Key.ToString(), entry.Value.ToString());
                }
            }
            var englishResources = App_GlobalResources.String.ResourceManager.GetResourceSet(CultureInfo.GetCultureInfo("en-GB"), true, true);
            // English entries fill only the keys the culture lacks, so each key has its localised
            // value where one exists and the English value otherwise.
            foreach (DictionaryEntry entry in englishResources)
            {
                if (!localisedDictionary.ContainsKey(entry.Key.ToString()))
                {
                    localisedDictionary.Add(entry.Key.ToString(), entry.Value.ToString());
                }
            }
            return localisedDictionary;
        }

        public TranslationResponse LoadFile(string culture, DateTime? lastChange, DateTime? contentModified, int databaseId)
        {
            var translation = new TranslationResponse();

            var noChanges = false;
            
            // noChanges needs both timestamps and holds when the client's lastChange, in UTC, is
            // at or after contentModified. For example, lastChange 10:05 against contentModified
            // 10:00 returns no Content, only a fresh LastModified.
            if(contentModified != null)
            {
                if (lastChange != null)
                {
                    noChanges = lastChange.Value.ToUniversalTime() >= contentModified.Value.ToUniversalTime();
                }
                
                if(noChanges)
                {
                    translation.LastModified = DateTime.Now;
                }
                else
                {
                    translation.Content = LoadAndTranslateFile(culture, databaseId);
                    translation.LastModified = DateTime.Now;
                }
            }else
            {
                // With no content timestamp, the content is rebuilt and LastModified is left
                // unset.
                translation.Content = LoadAndTranslateFile(culture, databaseId);
            }

            return translation;
        }

        public RawTranslationResponse LoadRawData(string culture, DateTime? lastChange, DateTime? contentModified)
        {
            var translation = new RawTranslationResponse();

            var noChanges = false;
            
            if(contentModified != null)
            {
                if (lastChange != null)
                {
                    noChanges = lastChange.Value.ToUniversalTime() >= contentModified.Value.ToUniversalTime();
                }
                
                if(noChanges)
                {
                    translation.LastModified = DateTime.Now;
                }
                else
                {
                    // Unlike LoadFile, this replaces the response object with the one
                    // LoadRawTranslations builds, so LastModified is set on that new object
                    // afterwards.
                    translation = LoadRawTranslations(culture);
                    translation.LastModified = DateTime.Now;
                }
            }else
            {
                translation = LoadRawTranslations(culture);
            }

            return translation;
        }

        public DateTime? GetFilelastModified(int databaseId, string culture, string strCacheFile, DateTime? contentModified)
        {
            // If the cache file exists, its write time replaces the passed contentModified. A
            // failure while reading it gives null.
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

            if(contentModified != null)
            {
                var cultureInfo = new CultureInfo(culture);
                var fileLastModified = _translationService.GetGeneratedDateTime(databaseId, cultureInfo);
                if (fileLastModified != null)
                {
                    // Translations generated after the timestamp make it stale, so null is
                    // returned. For example, a file written at 09:00 with translations generated
                    // at 09:30 gives null, which makes LoadFile rebuild the content.
                    if (fileLastModified.Value.ToUniversalTime() > contentModified.Value.ToUniversalTime())
                    {
                        contentModified = null;
                    }
                }
            }

            return contentModified;
        }
        
        private Dictionary<string, string> LoadAndTranslateFile(string culture, int databaseId)
        {
            var cultureInfo = new CultureInfo(culture);
            var localisedDictionary = ResourceFileToDictionary(cultureInfo);
            var resultDictionary = new Dictionary<string, string>();
            foreach (var resource in localisedDictionary)
            {
                // Each key from ResourceFileToDictionary is translated for the requested culture
                // with overrides included. This loop uses only the keys, not the resource values.
                resultDictionary.Add(resource.Key, _translationService.GetTranslation(resource.Key, true, cultureInfo));
            }
            var overrides = _translationService.GetCoreObjectTranslations(culture, databaseId);
            foreach (var overrideItem in overrides)
            {
                // An override key that is already a resource key overwrites it, as in
                // AddCoreOverrides.
                resultDictionary[overrideItem.Key] = overrideItem.Value;
            }
            return resultDictionary;
        }

        public RawTranslationResponse LoadRawTranslations(string culture)
        {
            var cultureInfo = new CultureInfo(culture);
            var localisedDictionary = ResourceFileToDictionary(cultureInfo);
            var response = new RawTranslationResponse {Content = new Dictionary<string, string>()};
            foreach (var resource in localisedDictionary)
            {
                response.Content.Add(resource.Key, _translationService.GetRawTranslation(resource.Key, cultureInfo));
            }
            var languageId = _translationService.GetLanguageId(cultureInfo);
            // Core object names for the culture's language id are fetched by blocking on the
            // asynchronous manager call until it completes.
            response.CoreObjectNames = _coreObjectManager.GetCoreObjectsAcrossAllAsync(languageId).GetAwaiter().GetResult();
            return response;
        }

        private IDictionary<string, string> AddCoreOverrides(IDictionary<string, string> translations, string culture, int databaseId)
        {
            // The passed dictionary is changed in place and returned. Overrides win over resource
            // values and can add keys that are not in the resource set.
            var overrides = Translation.GetCoreObjectTranslations(culture, databaseId);
            foreach (var overrideItem in overrides)
            {
                translations[overrideItem.Key] = overrideItem.Value;
            }
            return translations;
        }
    }
}
