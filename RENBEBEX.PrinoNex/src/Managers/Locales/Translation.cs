/*
 * Resolves translation keys to display text, preferring per-database overrides held in MemoryCache
 * and falling back to the compiled resource strings. Translate builds or fetches a
 * TranslationCache for the database and culture. GetTranslation then looks up an override, falls
 * back to the ResourceManager, expands embedded [_Key_] tokens recursively and memoises the result
 * in the cache's TranslatedItems. RawTranslate skips that cache and keeps its overrides per HTTP
 * request instead. One shared lock guards cache building and the TranslatedItems reads and writes;
 * the invalidation methods remove whole entries by key pattern, so they are rebuilt on next use.
 */
namespace RENBEBEX.PrinoNex.Managers.Locales
{
    using RENBEBEX.BOL.ClientData;
    using RENBEBEX.BOL.ClientData.Translations;
    using RENBEBEX.BOL.Interfaces;
    using RENBEBEX.BOL.Services.Infrastructure;
    using RENBEBEX.PrinoNex.App_GlobalResources;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Resources;
    using System.Runtime.Caching;
    using System.Text.RegularExpressions;
    using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
    using RENBEBEX.BOL.Interfaces.Managers.Translations;
    using Microsoft.AspNetCore.Http;

    /// <summary>
    /// Translation is used to get text along the ASPX.resx equivalent.
    /// </summary>
    public static class Translation
    {
        #region Cache Logic
        /// <summary>
        /// Shared by the cache methods below; TranslatedItems is a plain Dictionary, and it is read
        /// and written only under this lock.
        /// </summary>
        private static readonly object _cacheLock = new object();
        /// <summary>
        /// Suffix of each translation cache key; for example, database 7 and culture en-GB give
        /// "7_en-GB_translations". The invalidation methods match on it.
        /// </summary>
        private const string _translationKey = "_translations";
        #endregion

        #region Private properties
        /// <summary>
        /// Compiled resource strings, used when no override supplies a text.
        /// </summary>
        private static readonly ResourceManager _resourceManager = RENBEBEX.PrinoNex.App_GlobalResources.String.ResourceManager;
        #endregion

        #region Public Methods
        /// <summary>
        /// Extension form of Translate: null input returns null, the culture defaults to the
        /// current culture, and the database id comes from ISettings.
        /// </summary>
        public static string TranslateAndFill(this string name, bool includeCoreOverrides = true, CultureInfo cultureInfo = null)
        {
            if (name == null)
                return null;

            if (cultureInfo == null)
                cultureInfo = CultureInfo.CurrentCulture;

            var intSettings = ServiceLocator.Current.Create<ISettings>();
            return Translation.Translate(name, includeCoreOverrides, cultureInfo, intSettings.CurrentDatabaseID);
        }

        public static string Translate(string name, bool includeCoreOverrides, CultureInfo cultureInfo, int? databaseId)
        {

            // A null or empty name gives null without touching the cache.
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            // Null when databaseId is null or not positive, in which case only resource strings
            // are used.
            TranslationCache cachedTranslations = GetCachedTranslations(cultureInfo.Name, databaseId);

            return GetTranslation(name, cultureInfo, cachedTranslations, includeCoreOverrides);
        }

        public static string? RawTranslate(string? name, string cultureName, HttpContext currentHttpContext)
        {
            if (name == null)
                return null;

            Dictionary<string, TranslationOverride> overrides;
            // Overrides are loaded at most once per request and kept in HttpContext.Items; without
            // a context they are loaded again on every call.
            if (currentHttpContext?.Items != null && currentHttpContext.Items["overridenTranslations"] != null)
            {
                overrides = (Dictionary<string, TranslationOverride>)currentHttpContext.Items["overridenTranslations"];

            }
            else
            {
                var legacyLanguageManagerFactory = ServiceLocator.Current.Create<Func<int, ILegacyLanguageManager>>();
                // The factory is called with 0 here, while GetCachedTranslations passes the real
                // database id.
                overrides = legacyLanguageManagerFactory(0).GetOverrides(cultureName);
                if (currentHttpContext?.Items != null)
                {
                    currentHttpContext.Items["overridenTranslations"] = overrides;
                }
            }

            string overriddenText;
            // An override wins; otherwise the resource string for cultureName is used, with no
            // [_Key_] expansion and no caching.
            if (overrides != null && overrides.ContainsKey(name))
            {
                overriddenText = overrides[name].Override;
            }
            else
            {
                overriddenText = _resourceManager.GetString(name, System.Globalization.CultureInfo.GetCultureInfo(cultureName));
            }

            IAppSettings intAppSettings = ServiceLocator.Current.Create<IAppSettings>();
            // With TestTranslations on, # is appended, so "Save" comes back as "Save#".
            if (intAppSettings.TestTranslations)
            {
                overriddenText += "#";
            }
            return overriddenText;
        }
        #endregion


        /// <summary>
        /// Return the Id for the requested culture
        /// </summary>
        public static int GetLanguageId(CultureInfo cultureInfo)
        {
            // Tries the full culture name first, then the two-letter language, so fr-CA falls back
            // to fr; 0 means neither was found.
            var languages = GetLanguages();
            var languageCode = cultureInfo.Name;
            var languageId = 0;
            var languageItem = languages.FirstOrDefault(x => x.LanguageCode == languageCode);
            if (languageItem == null)
            {
                languageCode = cultureInfo.TwoLetterISOLanguageName;
                languageItem = languages.FirstOrDefault(x => x.LanguageCode == languageCode);
            }

            if (languageItem != null)
            {
                languageId = languageItem.Id;
            }

            return languageId;
        }


        /// <summary>
        /// Gets all available translation languages
        /// </summary>
        private static IReadOnlyList<LanguageItem> GetLanguages()
        {
            // The language list is cached under LanguageCodes for 10 hours from when it was
            // loaded.
            var cache = MemoryCache.Default;
            var languageItems = cache["LanguageCodes"] as IReadOnlyList<LanguageItem>;
            if (languageItems == null)
            {
                lock (_cacheLock)
                {
                    var legacyLanguageManager = ServiceLocator.Current.Create<ILegacyLanguageManager>();
                    languageItems = legacyLanguageManager.Get().ToList();

                    var policy = new CacheItemPolicy();

                    policy.AbsoluteExpiration = DateTime.Now.AddHours(10);

                    cache.Add(new CacheItem("LanguageCodes", languageItems), policy);

                }
            }

            return languageItems;
        }

        /// <summary>
        /// Gets the translation cache associated with the culture and database id
        /// This is cached client wise for speed
        /// </summary>
        private static TranslationCache GetCachedTranslations(string cultureName, int? databaseId)
        {
            TranslationCache cachedTranslations = null;

            // A null, zero or negative id fails this check, so no cache is built and null is
            // returned.
            if (databaseId > 0)
            {
                var cache = MemoryCache.Default;
                string cacheKey = $"{databaseId}_{cultureName}{_translationKey}";

                // Checked again inside the lock so that threads which waited there do not load the
                // overrides a second time.
                if (!cache.Contains(cacheKey))
                {
                    lock (_cacheLock)
                    {
                        if (!cache.Contains(cacheKey))
                        {
                            var legacyLanguageManagerFactory = ServiceLocator.Current.Create<Func<int, ILegacyLanguageManager>>();

                            Dictionary<string, TranslationOverride> overrides = legacyLanguageManagerFactory((int)databaseId).GetOverrides(cultureName);

                            // With null overrides nothing is cached, so the lookup below returns
                            // null and the next call tries to load again.
                            if (overrides != null)
                            {
                                var translationCache = new TranslationCache()
                                {
                                    GeneratedOn = DateTime.Now,
                                    Overrides = overrides,
                                    TranslatedItems = new Dictionary<string, string>()
                                };

                                CacheItem cacheItem = new CacheItem(cacheKey, translationCache);

                                var policy = new CacheItemPolicy();
                                
                                var appSettings = ServiceLocator.Current.Create<IAppSettings>();
                                
                                // Entries last 10 hours with caching enabled and 10 seconds
                                // otherwise; after that they are rebuilt with fresh overrides and
                                // an empty TranslatedItems.
                                if (appSettings.EnableCaching)
                                {
                                    policy.AbsoluteExpiration = DateTime.Now.AddHours(10);
                                }
                                else
                                {
                                    policy.AbsoluteExpiration = DateTime.Now.AddSeconds(10);
                                }

                                cache.Add(cacheItem, policy);
                            }
                        }
                    }
                }

                // Read outside the lock; an entry that expired in between gives null here.
                cachedTranslations = (TranslationCache)cache[cacheKey];
            }

            return cachedTranslations;
        }

        /// <summary>
        /// Checks for custom overrides and/or caches the translation then returns the resultant name - plus test indicator
        /// </summary>
        private static string GetTranslation(string name, CultureInfo cultureInfo, TranslationCache cachedTranslations, bool includeCoreOverrides)
        {
            // The memo key combines name and flag, such as "Save_True", so results with and
            // without core overrides are stored apart.
            var translationKey = $"{name}_{includeCoreOverrides}";
            var result = string.Empty;
         
            if (cachedTranslations != null)
            {
                lock (_cacheLock)
                {
                    if (cachedTranslations.TranslatedItems.ContainsKey(translationKey))
                    {
                        return cachedTranslations.TranslatedItems[translationKey];
                    }
                }

                // Matches the name case-insensitively; non-core overrides always qualify, while
                // core ones qualify only when includeCoreOverrides is true.
                result = cachedTranslations.Overrides.SingleOrDefault(a => string.Equals(a.Key, name, StringComparison.InvariantCultureIgnoreCase)
                && (a.Value.IsCore == false || a.Value.IsCore == includeCoreOverrides)).Value.Override;
            }

            if (string.IsNullOrEmpty(result))
            {
                result = _resourceManager.GetString(name, cultureInfo);
            }

            // With no override and no resource string, the key itself comes back, such as
            // "MissingKey", and nothing is cached.
            if (string.IsNullOrEmpty(result))
            {
                return name;
            }
            else
            {
                // Matches tokens such as [_Item_]; each is replaced by the translation of Item,
                // found through this same method, so "Delete [_Item_]" becomes "Delete Record"
                // when Item translates to Record.
                var regex = new Regex("(?:\\[_)(?:\\w*)(?:_\\])", RegexOptions.Multiline);
                var matches = regex.Matches(result);
                var cleanedResult = result;

                foreach (var matchKey in matches)
                {
                    string fieldKey = matchKey.ToString().Replace("[_", "").Replace("_]", "");
                    string fieldTranslation = GetTranslation(fieldKey, cultureInfo, cachedTranslations, includeCoreOverrides);
                    cleanedResult = cleanedResult.Replace(matchKey.ToString(), fieldTranslation);
                }

                var intSettings = ServiceLocator.Current.Create<IAppSettings>();
                if (intSettings.TestTranslations)
                {
                    cleanedResult += "#"; ;
                }

                // Only found texts are memoised, after token expansion and the test marker.
                CacheTranslation(translationKey, cleanedResult, cachedTranslations);

                return cleanedResult;
            }

        }

        /// <summary>
        /// Save translated translations for faster client access - uses client cache because we have the cachedTranslations handle
        /// </summary>
        private static void CacheTranslation(string key, string translation, TranslationCache cachedTranslations)
        {
            // Does nothing without a cache, so translations for ids that fail the positive check
            // are worked out again on each call.
            if (cachedTranslations != null)
            {
                lock (_cacheLock)
                {
                    cachedTranslations.TranslatedItems[key] = translation;
                }
            }
        }

        /// <summary>
        /// Cleans up the translation cache for specific culture
        /// </summary>
        public static void InvalidateCache(string culture)
        {
            var cache = MemoryCache.Default;
            // The key fragment has no database id, so entries for this culture under every
            // database id match; en-GB removes both 7_en-GB_translations and
            // 12_en-GB_translations.
            var cacheKey = $"{culture}{_translationKey}";

            var cachedTranslations = cache.Where(x => x.Key.Contains(cacheKey)).Select(x => x.Key).ToList();
            // Invalidate all cached translations for the current culture pending changes for database and language.
            if (cachedTranslations.Count > 0)
            {
                lock (_cacheLock)
                {
                    foreach (var key in cachedTranslations)
                    {
                        cache.Remove(key);
                    }
                }
            }
        }

        public static void DisposeAllTranslationCaches()
        {
            lock (_cacheLock)
            {
                // Only keys ending in the translation suffix are removed; the LanguageCodes entry
                // stays.
                var tranKeys = MemoryCache.Default.Where(kvp => kvp.Key.EndsWith(_translationKey)).Select(kvp => kvp.Key).ToList();
                foreach (var tranKey in tranKeys)
                {
                    MemoryCache.Default.Remove(tranKey);
                }
            }
        }

        /// <summary>
        /// Returns the last time a translation cache was built for the specific culture and database id
        /// </summary>
        public static DateTime? GetGeneratedDateTime(int databaseId, string culture)
        {
            // Returns null when no cache has been built for this database and culture.
            var cache = MemoryCache.Default;
            string cacheKey = $"{databaseId}_{culture}{_translationKey}";

            if (cache.Contains(cacheKey))
            {
                lock (_cacheLock)
                {
                    // The entry can expire between Contains and the indexer, which then gives null.
                    return ((TranslationCache)cache[cacheKey])?.GeneratedOn;
                }
            }
            else
            {
                return null;
            }
        }

        public static IEnumerable<KeyValuePair<string, string>> GetCoreObjectTranslations(string culture, int databaseId)
        {
            // Builds the cache as a side effect when it is not already present.
            var cachedTranslations = GetCachedTranslations(culture, databaseId);
            var overrides = new List<KeyValuePair<string, string>>();

            if (cachedTranslations != null)
            {
                // Only core overrides are returned, as pairs of key and override text; with no
                // cache the list is empty.
                foreach (var translation in cachedTranslations.Overrides.Where(a => a.Value.IsCore))
                {
                    overrides.Add(new KeyValuePair<string, string>(translation.Key, translation.Value.Override));
                }
            }

            return overrides;
        }
    }
}
