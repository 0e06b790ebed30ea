/*
 * Exports one language's translations to a spreadsheet and imports an edited sheet back.
 * GetLanguageExportFile writes a warning row, a culture row, a blank row and a header row, then
 * one key/text row per translation sorted by key. ImportLanguageFileAsync reads the same positions
 * back: row 1 gives the culture, rows 0, 2 and 3 are skipped, and each later row goes to
 * ProcessTranslationUpdateAsync. That helper saves, deletes or leaves each entry. A flag set by
 * the helper tells the import to invalidate the culture's translation cache once all rows are
 * done.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Translations;
using RENBEBEX.PrinoNex.Interfaces.Managers.Language;
using RENBEBEX.PrinoNex.Interfaces.Services.Translations;
using Microsoft.AspNetCore.Http;
using NUglify.Helpers;

namespace RENBEBEX.PrinoNex.Managers.Language
{
    public class LanguageEditingManager : ILanguageEditingManager
    {
        private const string _cellProtectionPassword = "CELL_PROTECTION_PASSWORD";
        /// <summary>
        /// Set by ProcessTranslationUpdateAsync when a row saves or deletes a translation. It is
        /// read after the import loop to decide on cache invalidation.
        /// </summary>
        private bool _translationsUpdated;

        private readonly ITranslationService _translationService;
        private readonly ITranslationFileService _translationFileService;
        private readonly ITranslationRepository _translationRepository;
        private readonly ILanguageFileManager _languageFileManager;

        public LanguageEditingManager(ITranslationService translationService, ITranslationFileService translationFileService, ITranslationRepository translationRepository, ILanguageFileManager languageFileManager)
        {
            _translationService = translationService;
            _translationFileService = translationFileService;
            _translationRepository = translationRepository;
            _languageFileManager = languageFileManager;
        }

        public byte[] GetLanguageExportFile(string languageCode)
        {
            var translations = _translationFileService.LoadRawTranslations(languageCode);
            // Sorting by key gives the rows the same order on every export of the same content.
            var orderedTranslations = translations.Content.OrderBy(x => x.Key).ToArray();

            // The argument two matches the number of cells each row below adds.
            _languageFileManager.CreateDocument(2);

            _languageFileManager.AddRow(
                new Models.Translation.LanguageExportValue(_translationService.GetTranslation("LanguageExportWarningHeader")),
                new Models.Translation.LanguageExportValue(string.Empty));
            _languageFileManager.AddRow(
                new Models.Translation.LanguageExportValue("Culture"),
                new Models.Translation.LanguageExportValue(languageCode));
            _languageFileManager.AddRow(
                new Models.Translation.LanguageExportValue(string.Empty),
                new Models.Translation.LanguageExportValue(string.Empty));
            _languageFileManager.AddRow(
                new Models.Translation.LanguageExportValue("TranslationKey"),
                new Models.Translation.LanguageExportValue("TranslationText"));

            // Only the text cell is built with the extra true flag. The key cell, which the import
            // uses to find each entry, is not.
            orderedTranslations.ForEach(x =>
                _languageFileManager.AddRow(
                    new Models.Translation.LanguageExportValue(x.Key),
                    new Models.Translation.LanguageExportValue(x.Value, true)));

            return _languageFileManager.CompleteDocument(_cellProtectionPassword);
        }

        public async Task<Models.Translation.LanguageImportResult> ImportLanguageFileAsync(IFormFile file)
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

                var currLine = 0;

                foreach (var record in _languageFileManager.GetRows(inputStream))
                {
                    switch (currLine)
                    {
                        // Language Code Row
                        case 1:
                            // Only cell 1 of row 1 is read. It must name a culture that
                            // CultureInfo.GetCultureInfo accepts, or the import stops with
                            // InvalidCulture before any data row is touched.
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

                            break;

                        // Original Text header Row
                        case 0:
                        // Headers and blanks Rows
                        case 2:
                        // Headers Row
                        case 3:
                            break;

                        default:
                            var translationKey = record[0];
                            // A row holding only a key cell yields an empty value. The helper
                            // turns that into a delete when stored text exists.
                            var value = record.Length > 1 ? record[1] : string.Empty;
                            var wasSuccessful = await ProcessTranslationUpdateAsync(cultureCode, translationKey, value).ConfigureAwait(false);
                            // A bad key is recorded and the loop continues. One file can therefore
                            // report several InvalidTranslationKey errors while the valid rows are
                            // still saved.
                            if (!wasSuccessful)
                            {
                                result.Success = false;
                                result.Errors.Add(new Models.Translation.LanguageImportError
                                {
                                    MessageResourceKey = "InvalidTranslationKey",
                                    Detail = record[0]
                                });
                            }

                            break;
                    }

                    currLine++;
                }
            }

            if (_translationsUpdated)
            {
                _translationService.InvalidateCache(cultureCode);
            }

            return result;
        }

        private async Task<bool> ProcessTranslationUpdateAsync(string cultureCode, string key, string value)
        {
            // Data rows are only reached after row 1 passed the culture check, so this lookup gets
            // a culture name that check already accepted.
            var culture = CultureInfo.GetCultureInfo(cultureCode);
            var dbValue = _translationService.GetRawTranslation(key, culture);
            var adjustedValue = NormaliseLineEndings(value);
            // A null raw translation means the key is unknown, so the row fails without any write.
            if (dbValue == null)
                return false;

            // The comparison uses the normalised cell text. An unchanged value causes no write and
            // leaves the update flag alone.
            if (dbValue != adjustedValue)
            {
                // Clearing a cell removes the stored entry instead of saving an empty string.
                if (string.IsNullOrEmpty(adjustedValue))
                {
                    await _translationRepository.DeleteAsync(cultureCode, key).ConfigureAwait(false);
                }
                else
                {
                    await _translationRepository.SaveAsync(cultureCode, key, adjustedValue).ConfigureAwait(false);
                }

                _translationsUpdated = true;
            }

            return true;
        }

        private string NormaliseLineEndings(string input)
        {
            // CRLF is replaced first so it becomes one newline, not two. Lone CR and LF are then
            // both turned into Environment.NewLine, so "a CRLF b CR c" ends as a, b and c joined
            // by the platform newline.
            return input.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", Environment.NewLine);
        }
    }
}
