/*
 * Reads back a translation spreadsheet for core object display names and saves changed names for
 * one language. ImportFileAsync walks the rows by position. Row 1 supplies and checks the culture,
 * type id and database id; rows 0, 2 and 3 are skipped; each later row goes to
 * ProcessObjectNameTranslationUpdateAsync. A bad header stops the import at once, while a bad data
 * row is recorded and the remaining rows still run. The helper shares two fields with the loop: a
 * display-name list loaded on first use, and a flag telling the loop to invalidate the culture's
 * translation cache at the end.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Translations;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.BOL.Models;
using RENBEBEX.PrinoNex.Interfaces.Managers.CoreObject;
using RENBEBEX.PrinoNex.Interfaces.Managers.Language;
using Microsoft.AspNetCore.Http;

namespace RENBEBEX.PrinoNex.Managers.CoreObject
{
    public class CoreObjectImportManager : ICoreObjectImportManager
    {
        private const int _coreObjectVariableTypeId = 4;
        /// <summary>
        /// This list is filled on the first data row and reused for all later rows. Lookups
        /// therefore run against the list loaded for the first row's type, database and language.
        /// The field belongs to the instance, not to a single call.
        /// </summary>
        private IEnumerable<TranslationItem> _displayNames;
        /// <summary>
        /// Set once any row changes a stored name. It decides whether the cache is invalidated
        /// after the loop.
        /// </summary>
        private bool _translationsUpdated;

        private readonly ILanguageManager _languageManager;
        private readonly ILanguageFileManager _languageFileManager;
        private readonly Func<int, ICoreObjectRepository> _coreObjectRepositoryFactory;
        private readonly IDatabaseRepository _databaseRepository;
        private readonly ITranslationService _translationService;

        public CoreObjectImportManager(
            ILanguageManager languageManager,
            ILanguageFileManager languageFileManager,
            Func<int, ICoreObjectRepository> coreObjectRepositoryFactory,
            IDatabaseRepository databaseRepository,
            ITranslationService translationService)
        {
            _languageManager = languageManager;
            _languageFileManager = languageFileManager;
            _coreObjectRepositoryFactory = coreObjectRepositoryFactory;
            _databaseRepository = databaseRepository;
            _translationService = translationService;
        }

        public async Task<Models.Translation.LanguageImportResult> ImportFileAsync(IFormFile file)
        {
            string cultureCode = null;

            var result = new Models.Translation.LanguageImportResult
            {
                Success = true
            };

            // File cannot be seeked if it has already been opened, so we have to copy it into a memory stream
            using (var inputStream = new MemoryStream())
            {
                file.CopyTo(inputStream);
                inputStream.Seek(0, SeekOrigin.Begin);

                // A zero-based row index. The switch below treats each row by this position alone,
                // not by its content.
                var currLine = 0;
                var databaseId = 0;
                var coreObjectTypeId = 0;

                foreach (var record in _languageFileManager.GetRows(inputStream))
                {
                    switch (currLine)
                    {
                        // Type row
                        case 1:
                            // In row 1, cell 1 is the culture, cell 2 the core object type id and
                            // cell 3 the database id, matching the export layout.
                            cultureCode = record[1];

                            if (string.IsNullOrWhiteSpace(cultureCode))
                            {
                                result.Success = false;
                                result.Errors.Add(new Models.Translation.LanguageImportError
                                {
                                    MessageResourceKey = "InvalidCulture",
                                    Detail = cultureCode
                                });
                                return result;
                            }

                            try
                            {
                                // Called only for the CultureNotFoundException it throws on
                                // unknown names; the returned culture is not kept.
                                CultureInfo.GetCultureInfo(cultureCode);
                            }
                            catch (CultureNotFoundException)
                            {
                                result.Success = false;
                                result.Errors.Add(new Models.Translation.LanguageImportError
                                {
                                    MessageResourceKey = "InvalidCulture",
                                    Detail = cultureCode
                                });
                                return result;
                            }

                            var isValidCoreObjectType = int.TryParse(record[2], out coreObjectTypeId);
                            if (!isValidCoreObjectType)
                            {
                                result.Success = false;
                                result.Errors.Add(new Models.Translation.LanguageImportError
                                {
                                    MessageResourceKey = "InvalidObjectType",
                                    Detail = record[2]
                                });
                                return result;
                            }

                            var isValidDatabaseId = int.TryParse(record[3], out databaseId);

                            // The && skips the database lookup when the id fails to parse. Both a
                            // non-numeric id and an id with no database therefore produce
                            // InvalidDatabaseId.
                            var isValidDatabase = isValidDatabaseId && await _databaseRepository.GetByIdAsync(databaseId).ConfigureAwait(false) != null;

                            if (!isValidDatabase)
                            {
                                result.Success = false;
                                result.Errors.Add(new Models.Translation.LanguageImportError
                                {
                                    MessageResourceKey = "InvalidDatabaseId",
                                    Detail = record[3]
                                });
                                return result;
                            }

                            break;

                        // Original Text header Row
                        case 0:
                        // Headers and blanks Rows
                        case 2:
                        // Headers Row
                        case 3:
                            break;

                        default:
                            var translationId = record[0];
                            // Which column holds the text depends on the type: cell 3 after units
                            // for the variable type, otherwise cell 2. A row too short to have
                            // that cell gives an empty string, which the helper compares like any
                            // other text.
                            var additionalValue = coreObjectTypeId == _coreObjectVariableTypeId ? (record.Length > 3 ? record[3] : string.Empty) : record.Length > 2 ? record[2] : string.Empty;
                            var wasSuccessful = await ProcessObjectNameTranslationUpdateAsync(cultureCode, databaseId, coreObjectTypeId, translationId, additionalValue).ConfigureAwait(false);
                            if (!wasSuccessful)
                            {
                                result.Success = false;
                                result.Errors.Add(new Models.Translation.LanguageImportError
                                {
                                    MessageResourceKey = "InvalidTranslationId",
                                    Detail = record[0]
                                });
                            }

                            break;
                    }

                    currLine++;
                }
            }

            // This runs only when a row saved a change. The early returns on bad header values
            // skip it, but they happen before any data row is processed.
            if (_translationsUpdated)
            {
                _translationService.InvalidateCache(cultureCode);
            }

            return result;
        }

        private async Task<bool> ProcessObjectNameTranslationUpdateAsync(string cultureCode, int databaseId, int coreObjectTypeId, string translationId, string translationText)
        {
            // The language and the repository are resolved again for every row. The repository
            // comes from the factory for the database id given in the file.
            var language = await _languageManager.GetAsync(cultureCode).ConfigureAwait(false);
            var repository = _coreObjectRepositoryFactory.Invoke(databaseId);

            if (_displayNames == null)
            {
                _displayNames = repository.ListDisplayNames(coreObjectTypeId, language.Id);
            }

            // Keys are matched by ordinal string equality against the first cell as written. A key
            // with extra spaces is not found, and the row is reported as InvalidTranslationId.
            var dbValue = _displayNames.FirstOrDefault(x => x.key == translationId);

            if (dbValue == null)
            {
                return false;
            }

            // Null and empty count as equal, so a stored null name and an empty cell cause no
            // save. A stored "A" and a cell "B" do save "B".
            if ((dbValue.displayValue ?? string.Empty) != (translationText ?? string.Empty))
            {
                // The stored key is parsed with the invariant culture to get the numeric id that
                // SaveDisplayName takes.
                var parsedTranslationId = int.Parse(dbValue.key, CultureInfo.InvariantCulture);
                repository.SaveDisplayName(coreObjectTypeId, parsedTranslationId, language.Id, translationText);

                _translationsUpdated = true;
            }

            return true;
        }
    }
}
