/*
 * Serves the language list and builds the translation override map for a culture. GetOverrides
 * merges three sources in order: rows in tblGlobalLanguages for the culture, rows stored under
 * "Default" whose key starts with OBC_, and labels from the data database. Entries from the data
 * database overwrite earlier ones with the same key. The Lazy data context is created only when
 * GetOverrides reaches it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.ClientData.Translations;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Gateway;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class LanguageRepository : ILanguageRepository
    {
        public LanguageRepository(GatewayContext entities, Lazy<DataDBContext> currentDb)
        {
            _entities = entities;
            _currentDb = currentDb;
        }

        private readonly GatewayContext _entities;
        private readonly Lazy<DataDBContext> _currentDb;

        public ICollection<LanguageItem> Get()
        {
            // Returns null, not an empty list, when there is no context or language set.
            if (_entities?.tblLanguages == null)
            {
                return null;
            }

            return _entities
                .tblLanguages
                .Select(item => new LanguageItem
                {
                    Id = item.lLanguageID,
                    DisplayName = item.sDisplayName,
                    LanguageCode = item.sLanguageCode
                })
                .ToList();
        }

        public LanguageItem Get(int id)
        {
            return Get().FirstOrDefault(i => i.Id == id);
        }

        public Dictionary<string, TranslationOverride> GetOverrides(string sCulture)
        {
            if (_entities == null)
            {
                return null;
            }

            // Materialised first, so the filter below works on an in-memory list.
            var coresOverrides = GetUserDefinedFieldOverrides().ToList();

            var languageSpecificOverrides = _entities.tblGlobalLanguages
                                                     .Where(a => a.LanguageValue == sCulture)
                                                     .ToList();

            // exclude the language specific translations where we already have any overridden core values
            coresOverrides = coresOverrides.Where(x => !languageSpecificOverrides.Exists(y => y.KeyValue == x.KeyValue)).ToList();

            var translationOverrides = new Dictionary<string, TranslationOverride>();

            // Combine and return our overrides for language specific overrides first and any core overrides second
            languageSpecificOverrides.AddRange(coresOverrides);
            // Culture rows come first, so on a shared key the culture's text wins. With culture
            // rows A and core rows A and B, the map gets A from the culture and B from the core
            // set. Add throws if the culture has two rows with one KeyValue. Both kinds are
            // flagged IsCore false.
            foreach (var translation in languageSpecificOverrides)
            {
                translationOverrides.Add(translation.KeyValue, new TranslationOverride
                {
                    Override = translation.DisplayValue,
                    IsCore = false
                });
            }

            // Null when no language has this code; that null is passed on to the stored procedure
            // as is.
            var languageId = _entities?
                .tblLanguages
                .FirstOrDefault(c => c.sLanguageCode == sCulture)?
                .lLanguageID;

            // Additional UDF coreOverrides
            if (_currentDb.Value != null)
            {
                foreach (var label in _currentDb.Value.sproc_WEB_Globalisation_DisplayNames(1, languageId))
                {
                    var displayName = label.sDisplayName;
                    if (string.IsNullOrEmpty(displayName))
                    {
                        displayName = label.sDefaultName;
                    }

                    // Keys drop their spaces, so a default name "Start Date" is stored as
                    // "StartDate"; the indexer replaces any earlier entry with that key.
                    translationOverrides[label.sDefaultName.Replace(" ", "")] = new TranslationOverride
                    {
                        Override = displayName,
                        IsCore = true
                    };
                }

                // Options whose default starts with "Data UDF" are keyed the same way and also
                // overwrite, so they win over every earlier source.
                foreach (var label in _currentDb.Value.tblOptions.Where(c => c.sDefault != null && c.sDefault.StartsWith("Data UDF")).ToList())
                {
                    var name = label.sDefault.Replace(" ", string.Empty);
                    translationOverrides[name] = new TranslationOverride
                    {
                        Override = label.sLocal,
                        IsCore = true
                    };
                }
            }

            return translationOverrides;
        }

        public IEnumerable<tblGlobalLanguage> GetUserDefinedFieldOverrides()
        {
            // Yields null when there is no context; GetOverrides checks for that before calling
            // it.
            return _entities?.tblGlobalLanguages.Where(a => a.LanguageValue == "Default" && a.KeyValue.StartsWith("OBC_"));
        }

        public IEnumerable<tblGlobalLanguage> GetOverrideValues(string key)
        {
            return _entities.tblGlobalLanguages.Where(x => x.KeyValue == key);
        }
    }
}
