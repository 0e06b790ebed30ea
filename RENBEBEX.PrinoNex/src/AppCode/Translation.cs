using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Runtime.Caching;
using System.Text.RegularExpressions;
using System.Web;
using RENBEBEX.BOL.ClientData.Translations;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Models;
using RENBEBEX.BOL.Services;
using Microsoft.AspNetCore.Http;

namespace RENBEBEX.PrinoNex.AppCode
{
    /// <summary>
    /// Resolves interface text in this order: a per-database override, then the bundled resource
    /// string, then the name itself. Results are cached per database and culture.
    /// </summary>
    public static class Translation
    {
        #region Fields
        /// <summary>
        /// This suffix ends every per-database translation cache key. InvalidateCache and
        /// DisposeAllTranslationCaches find entries by matching on it.
        /// </summary>
        private const string TRANSLATION_KEY = "_translations";
        /// <summary>
        /// One lock is shared by the language list, the per-database cache entries and each
        /// TranslatedItems dictionary, so none of them is written by two threads at once.
        /// </summary>
        private static readonly object _cacheLock = new object();

        /// <summary>
        /// The _resource manager
        /// </summary>
        private static readonly ResourceManager _resourceManager = App_GlobalResources.String.ResourceManager;
        #endregion

        #region Public Methods
        /// <summary>
        /// Translates and fill.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="includeCoreOverrides">If core overrides should be included. Default is true.</param>
        /// <param name="cultureInfo">The culture info. If this parameter is omitted, the <see cref="CultureInfo.CurrentCulture" /> of the current thread will be used.</param>
        /// <returns>
        /// Translation({name})
        /// </returns>
        public static string TranslateAndFill(string name, bool includeCoreOverrides = true, CultureInfo cultureInfo = null)
        {
            if (name == null)
            {
                return null;
            }
            

            // A null culture falls back to the calling thread's culture. The database comes from
            // the current settings, so the same name can resolve differently per database.
            cultureInfo ??= CultureInfo.CurrentCulture;
            var settings = ServiceLocator.Current.Create<ISettings>();
            return Translate(name, includeCoreOverrides, cultureInfo, settings.CurrentDatabaseID);
        }

        /// <summary>
        /// Translates the specified name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="includeCoreOverrides">If core overrides should be included.</param>
        /// <param name="cultureInfo">The culture info.</param>
        /// <param name="databaseId">The database id.</param>
        /// <returns>
        /// Translation({name})
        /// </returns>
        public static string Translate(string name, bool includeCoreOverrides, CultureInfo cultureInfo, int? databaseId)
        {
            // Unlike TranslateAndFill, an empty name also returns null here and never reaches the
            // resource lookup.
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            var cachedTranslations = GetCachedTranslations(cultureInfo.Name, databaseId);
            return GetTranslation(name, cultureInfo, cachedTranslations, includeCoreOverrides);
        }

        /// <summary>
        /// Translates the name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="cultureName">Name of the culture.</param>
        /// <returns></returns>
        public static string RawTranslate(string name, string cultureName, HttpContext currentHttpContext)
        {
            if (name == null)
            {
                return null;
            }
            Dictionary<string, TranslationOverride> overrides;
            // The override dictionary is stored in the request's Items, so a request that calls
            // this many times queries the repository only once.
            if(currentHttpContext != null && currentHttpContext.Items != null && currentHttpContext.Items["overridenTranslations"] != null) 
            {
                overrides = (Dictionary<string, TranslationOverride>)currentHttpContext.Items["overridenTranslations"];
            }
            else
            {
                var languageRepoFactory = ServiceLocator.Current.Create<Func<int, ILanguageRepository>>();
                // Overrides always come from the repository for database 0 here, whatever database
                // the request uses.
                overrides = languageRepoFactory(0).GetOverrides(cultureName);
                if (currentHttpContext != null && currentHttpContext.Items != null)
                {
                    currentHttpContext.Items["overridenTranslations"] = overrides;
                }
            }

            // This is an exact, case-sensitive key match. GetTranslation instead ignores case and
            // honours the IsCore flag.
            if (overrides.ContainsKey(name))
            {
                return overrides[name].Override;
            }
            return _resourceManager.GetString(name, CultureInfo.GetCultureInfo(cultureName));
        }

        /// <summary>
        /// Gets the language identifier.
        /// </summary>
        /// <param name="cultureInfo">The culture info.</param>
        /// <returns></returns>
        public static int GetLanguageId(CultureInfo cultureInfo)
        {
            var languageItems = GetLanguages();
            var languageCode = cultureInfo.Name;
            // When neither the full culture name nor its two-letter language code matches a known
            // language, the result is 0. For example, "de-AT" is tried first, then "de", then 0.
            const int englishLanguageId = 0;
            var currentLanguage = languageItems.FirstOrDefault(x => x.LanguageCode == languageCode);
            if (currentLanguage == null)
            {
                languageCode = cultureInfo.TwoLetterISOLanguageName;
                currentLanguage = languageItems.FirstOrDefault(x => x.LanguageCode == languageCode);

            }
            return (currentLanguage != null) ? currentLanguage.Id : englishLanguageId;
        }

        private static IReadOnlyList<LanguageItem> GetLanguages()
        {
            var cache = MemoryCache.Default;
            const string key = "LanguageCodes";

            // There is no second Contains check inside the lock. Two threads that miss at once
            // both query the repository, but cache.Add keeps the first entry and does not replace
            // it.
            var data = cache[key] as IReadOnlyList<LanguageItem>;
            if (data == null)
            {
                lock (_cacheLock)
                {
                    var repository = ServiceLocator.Current.Create<ILanguageRepository>();
                    // Note: Explicitly used ToList here to force the data to be fetched from the database in just one query.
                    data = repository.Get().ToList();
                    // Note: Language changes are extremely unlikely, so we arbitrarily chose 10 hours for this app lifetime
                    var policy = new CacheItemPolicy
                    {
                        AbsoluteExpiration = DateTime.Now.AddHours(10)
                    };
                    cache.Add(new CacheItem(key, data), policy);
                }
            }
            return data;
        }

        /// <summary>
        /// Gets the cached translations.
        /// </summary>
        /// <param name="cultureName">Name of the culture.</param>
        /// <param name="databaseId">The database id.</param>
        /// <returns></returns>
        private static TranslationCache GetCachedTranslations(string cultureName, int? databaseId)
        {
            TranslationCache cachedTranslations = null;
            // check if we should use any translation overrides
            if (databaseId > 0)
            {
                // The cache key includes the database id, otherwise one database would overwrite
                // all the others causing all translations in the wrong language.

                var cache = MemoryCache.Default;
                // The key has the form "{databaseId}_{culture}_translations", for example
                // "3_de-DE_translations". InvalidateCache matches on the culture part of this
                // pattern.
                var key = $"{databaseId}_{cultureName}{TRANSLATION_KEY}";

                if (!cache.Contains(key))
                {
                    lock (_cacheLock)
                    {
                        // The check is repeated inside the lock so that a thread that waited does
                        // not load the overrides a second time.
                        if (!cache.Contains(key))
                        {
                            var languageRepoFactory = ServiceLocator.Current.Create<Func<int, ILanguageRepository>>();
                            var overrides = languageRepoFactory(databaseId.GetValueOrDefault()).GetOverrides(cultureName);
                            // When the repository returns null, nothing is cached. The cast below
                            // then yields null, and the next call tries the database again.
                            if (overrides != null)
                            {
                                var cache_item = new TranslationCache
                                                 {
                                                     GeneratedOn = DateTime.Now,
                                                     Overrides = overrides,
                                                     TranslatedItems = new Dictionary<string, string>()
                                                 };

                                // Note: Translation changes are extremely unlikely, so we arbitrarily chose 10 hours for this app lifetime
                                var policy = new CacheItemPolicy()
                                             {
                                                 AbsoluteExpiration = DateTime.Now.AddHours(10)
                                             };
                                cache.Add(new CacheItem(key, cache_item), policy);
                            }
                        }
                    }
                }
                // This read is outside the lock, so the entry may have expired since the check. A
                // null result makes the caller fall back to resource strings.
                cachedTranslations = (TranslationCache)cache[key];
            }
            return cachedTranslations;
        }

        /// <summary>
        /// Gets the translation.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="cultureInfo">The culture info.</param>
        /// <param name="cachedTranslations">The cached translations.</param>
        /// <returns></returns>
        private static string GetTranslation(string name, CultureInfo cultureInfo, TranslationCache cachedTranslations, bool includeCoreOverrides)
        {
            // The core flag is part of the key because one name can resolve differently with and
            // without core overrides. For example, "Title_True" and "Title_False" are kept apart.
            var cacheKey = $"{name}_{includeCoreOverrides}";
            var translation = string.Empty;

            if (cachedTranslations != null)
            {
                lock (_cacheLock)
                {
                    if (cachedTranslations.TranslatedItems.ContainsKey(cacheKey))
                    {
                        return cachedTranslations.TranslatedItems[cacheKey];
                    }
                }

                // Keys are compared without regard to case. A core override counts only when
                // includeCoreOverrides is true. SingleOrDefault throws if two keys differ only by
                // case. When nothing matches, the default pair has a null Value.
                var result = cachedTranslations.Overrides.Where(a => string.Equals(a.Key, name, StringComparison.InvariantCultureIgnoreCase) && (!a.Value.IsCore || (a.Value.IsCore == includeCoreOverrides))).SingleOrDefault().Value;
                translation = result.Override;
            }

            // check if we found an override, if not use the default
            if (string.IsNullOrEmpty(translation))
            {
                translation = _resourceManager.GetString(name, cultureInfo);
            }

            // When neither an override nor a resource exists, the name itself is shown and is not
            // cached.
            if (string.IsNullOrEmpty(translation))
            {
                return name;
            }

            // A placeholder such as "[_Name_]" is replaced by the full translation of "Name",
            // including its own placeholders. A placeholder that refers back to its own text
            // recurses without end.
            var reg = new Regex(@"(?:\[_)(?:\w*)(?:_\])", RegexOptions.Multiline);
            var matches = reg.Matches(translation);
            var currentTranslation = translation;
            foreach (var match in matches)
            {
                var nestedName = match.ToString().Replace("[_", "").Replace("_]", "");
                var nestedTranslation = GetTranslation(nestedName, cultureInfo, cachedTranslations, includeCoreOverrides);
                currentTranslation = currentTranslation.Replace(match.ToString(), nestedTranslation);
            }

            // The text is stored after placeholders are expanded, so cache hits skip the nested
            // lookups. When there is no per-database cache, nothing is stored.
            CacheTranslation(cacheKey, currentTranslation, cachedTranslations);

            return currentTranslation;
        }

        /// <summary>
        /// Caches the translation.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="translation">The translation.</param>
        /// <param name="cachedTranslations">The cached translations.</param>
        private static void CacheTranslation(string key, string translation, TranslationCache cachedTranslations)
        {
            if (cachedTranslations != null)
            {
                lock (_cacheLock)
                {
                    cachedTranslations.TranslatedItems[key] = translation;
                }
            }
        }

        /// <summary>
        /// Invalidates the cache for a culture(language)
        /// </summary>
        /// <param name="culture">The culture.</param>
        public static void InvalidateCache(string culture)
        {
            var cache = MemoryCache.Default;
            var key = $"{culture}{TRANSLATION_KEY}";
            // This is a substring match, so clearing "de" also removes entries for "de-DE",
            // "de-AT" and so on, across every database.
            List<string> keysToBeDeleted = cache
                                           .Where(x=>x.Key.Contains(key))
                                           .Select(x=>x.Key)
                                           .ToList();
            if (keysToBeDeleted.Count > 0)
            {
                lock (_cacheLock)
                {
                    foreach (var keyToDelete in keysToBeDeleted)
                    {
                        cache.Remove(keyToDelete);
                    }
                }
            }
        }

        /// <summary>
        /// Disposes all translation caches.
        /// </summary>
        public static void  DisposeAllTranslationCaches()
        {
            lock (_cacheLock)
            {
                // Only per-database translation entries are removed. The "LanguageCodes" entry
                // does not end with the suffix and stays cached.
                var keysToDelete = MemoryCache.Default.Where(kvp => kvp.Key.EndsWith(TRANSLATION_KEY)).Select(kvp => kvp.Key).ToList();
                foreach(var key in keysToDelete)
                {
                    MemoryCache.Default.Remove(key);
                }
            }
        }

        public static DateTime? GetGeneratedDateTime(int databaseId, string culture)
        {
            var cache = MemoryCache.Default;
            var key = $"{databaseId}_{culture}{TRANSLATION_KEY}";
            if (cache.Contains(key))
            {
                lock (_cacheLock)
                {
                    // The entry can expire between Contains and the read. The indexer then returns null.
                    return ((TranslationCache)cache[key])?.GeneratedOn;
                }
            }

            return null;
        }

        public static IEnumerable<KeyValuePair<string, string>> GetCoreObjectTranslations(string culture, int databaseId)
        {
            // This loads the override cache when it is not already present, so calling it warms
            // the cache. A database id of 0 or less returns an empty list.
            var cachedTranslations = GetCachedTranslations(culture, databaseId);
            var coreObjects = new List<KeyValuePair<string, string>>();
            if (cachedTranslations != null)
            {
                foreach (var translation in cachedTranslations.Overrides.Where(a => a.Value.IsCore))
                {
                    coreObjects.Add(new KeyValuePair<string, string>(translation.Key, translation.Value.Override));
                }
            }

            return coreObjects;
        }
        #endregion
    }
}
