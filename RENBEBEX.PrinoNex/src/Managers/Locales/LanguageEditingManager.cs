/*
 * Exports one language's translations to a protected two-column spreadsheet and imports an edited
 * copy back into the translation store. Export loads the raw translations, sorts them by key and
 * writes four fixed rows (warning header, culture, blank, column headings), followed by one key
 * and text row per translation, where only the text cell is editable. Import reads rows back
 * through the same file manager, takes the culture from the second row, skips the other header
 * rows and compares each later row with the stored raw value, saving or deleting the ones that
 * changed. A flag set during those updates decides whether the translation cache for that culture
 * is invalidated at the end.
 */
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Translations;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Interfaces.Managers.Locales;
using RENBEBEX.PrinoNex.Interfaces.Services.Locales;
using RENBEBEX.PrinoNex.Models.ViewModels.Locales;
using System.IO;
using System;
using System.Globalization;
using RENBEBEX.PrinoNex.Models.Responses.Locales;
using Microsoft.AspNetCore.Http;
using RENBEBEX.BOL.ClientData.Translations;
using NUglify.Helpers;

namespace RENBEBEX.PrinoNex.Managers.Locales
{
    public class LanguageEditingManager : ILanguageEditingManager
    {
        #region Constants
        /// <summary>
        /// Protection password handed to CompleteDocument when the export is saved.
        /// </summary>
        private const string _cellProtectionPassword = "CELL_PROTECTION_PASSWORD_PLACEHOLDER";
        #endregion

        #region Fields
        /// <summary>
        /// Set by ProcessTranslationUpdateAsync when an imported row changes the store, and read
        /// after the import loop to decide on cache invalidation.
        /// </summary>
        private bool _translationsUpdated;
        private readonly ITranslationService _translationService;
        private readonly ITranslationFileService _translationFileService;
        private readonly ITranslationRepository _translationRepository;
        private readonly ILanguageFileManager _languageFileManager;
        #endregion

        #region Constructors
        public LanguageEditingManager(ITranslationService translationService, ITranslationFileService translationFileService, ITranslationRepository translationRepository, ILanguageFileManager languageFileManager)
        {
            _translationService = translationService;
            _translationFileService = translationFileService;
            _translationRepository = translationRepository;
            _languageFileManager = languageFileManager;
        }
        #endregion

        public byte[] GetLanguageExportFile(string languageCode)
        {
            RawTranslationResponse rawTranslationsResponse = _translationFileService.LoadRawTranslations(languageCode);

            // Sorting by key gives a stable row order; for example, keys B, A, C are written as A,
            // B, C.
            var orderedTranslations = rawTranslationsResponse.Content.OrderBy(x => x.Key).ToArray();

            //translations
            _languageFileManager.CreateDocument(2);
            // The four header rows below fix the layout that ImportLanguageFileAsync depends on:
            // it reads the culture from row index 1 and skips indexes 0, 2 and 3; each row has two
            // cells to match CreateDocument(2).
            _languageFileManager.AddRow([new(_translationService.GetTranslation("LanguageExportWarningHeader"), false), new(string.Empty, false)]);
            _languageFileManager.AddRow([new("Culture", false), new(languageCode, false)]);
            _languageFileManager.AddRow([new(string.Empty, false), new(string.Empty, false)]);
            _languageFileManager.AddRow([new("TranslationKey", false), new("TranslationText", false)]);
            // Only the text cell is editable; the key in the first cell is what the import uses to
            // find the translation again.
            orderedTranslations.ForEach(x => _languageFileManager.AddRow([new(x.Key, false), new(x.Value, true)]));
            // Returns the saved workbook bytes; the file manager deletes its file on disk before
            // returning them.
            return _languageFileManager.CompleteDocument(_cellProtectionPassword);
        }

        /// <summary>
        /// Stops at once with Success false and one InvalidCulture error when the culture row is
        /// bad; unknown keys are collected as InvalidTranslationKey errors while the remaining rows
        /// are still applied.
        /// </summary>
        public async Task<LanguageImportResult> ImportLanguageFileAsync(IFormFile file)
        {
            string? cultureCode = null;
            var result = new LanguageImportResult { Success = true };

            using MemoryStream inputStream = new();            
            file.CopyTo(inputStream);
            // CopyTo leaves the position at the end of the copied data; without rewinding, the
            // spreadsheet reader would start at the end of the stream.
            inputStream.Seek(0, SeekOrigin.Begin);
            // Zero-based row index, matched against the row layout written by
            // GetLanguageExportFile.
            int currLine = 0;

            // GetRows yields lazily, so the workbook stays open while this loop runs and is closed
            // when the loop finishes or returns early.
            foreach (var record in _languageFileManager.GetRows(inputStream))
            {
                switch (currLine)
                {
                    case 1:
                        // A culture row with only one cell leaves the culture null, which fails
                        // the check below.
                        cultureCode = record.Length > 1 ? record[1] : null;

                        if (string.IsNullOrWhiteSpace(cultureCode))
                        {
                            result.Success = false;
                            result.Errors.Add(new LanguageImportError { MessageResourceKey = "InvalidCulture", Detail = cultureCode });
                            return result;
                        }

                        try
                        {
                            // Called only for validation: an unknown culture name throws
                            // CultureNotFoundException, which is caught below.
                            CultureInfo.GetCultureInfo(cultureCode);
                        }
                        catch (CultureNotFoundException)
                        {
                            result.Success = false;
                            result.Errors.Add(new LanguageImportError { MessageResourceKey = "InvalidCulture", Detail = cultureCode });
                            return result;
                        }

                        break;

                    case 0:
                    case 2:
                    case 3:
                        break;

                    default:
                        // Data rows use the cultureCode taken from row 1; a missing second cell
                        // counts as an empty value, which leads to a delete when the stored text
                        // differs.
                        string key = record[0];
                        string value = record.Length > 1 ? record[1] : string.Empty;

                        bool validRecord = await ProcessTranslationUpdateAsync(cultureCode, key, value).ConfigureAwait(false);

                        if (!validRecord)
                        {
                            result.Success = false;
                            result.Errors.Add(new LanguageImportError { MessageResourceKey = "InvalidTranslationKey", Detail = record[0] });
                        }

                        break;
                }

                currLine++;
            }

            // One invalidation covers every row saved or deleted in the loop.
            if (_translationsUpdated)
            {
                _translationService.InvalidateCache(cultureCode);
            }

            return result;
        }

        /// <summary>
        /// Returns false only when the key has no raw translation for the culture; otherwise true,
        /// whether or not anything changed. Example: with "Hi" stored, importing "Hi" does nothing,
        /// "Hello" saves, and an empty value deletes.
        /// </summary>
        private async Task<bool> ProcessTranslationUpdateAsync(string cultureCode, string key, string value)
        {
            var cultureInfo = CultureInfo.GetCultureInfo(cultureCode);
            var rawTranslation = _translationService.GetRawTranslation(key, cultureInfo);
            // Normalising before the comparison means a value saved through this path compares
            // equal when re-imported with other line endings.
            var updatedValue = NormaliseLineEndings(value);

            if (rawTranslation == null)
            {
                return false;
            }

            if (rawTranslation != updatedValue)
            {
                if (string.IsNullOrEmpty(updatedValue))
                {
                    await _translationRepository.DeleteAsync(cultureCode, key).ConfigureAwait(false);
                }
                else
                {
                    await _translationRepository.SaveAsync(cultureCode, key, updatedValue).ConfigureAwait(false);
                }
                _translationsUpdated = true;
            }

            return true;
        }

        //SQL scripts/blobs etc' don't really care abut line-endings and normally it wouldn't make a difference. 
        //We need to be careful to ensure we don't persist values that have a mixture of different line endings though. E.g MacOS(old UNIX) vs Unix vs Windows.
        //We want to substitute all LineEndings for those local to the running environment which will depend on the OS.
        //E.g. Export to Excel may use different line endings to the staging/production environment. 
        //Local translation files (resx) pre loaded into this application aren't really bothered.   
        private string NormaliseLineEndings(string input)
        {
            // Order matters: replacing lone CR first would turn each CRLF into two line breaks.
            // Example: "a\r\nb\rc" becomes "a\nb\nc", and on Windows then "a\r\nb\r\nc".
            return input
                .Replace("\r\n", "\n")   // CRLF → LF (Windows → Unix/mac/Linux)
                .Replace("\r", "\n")     // CR → LF (Basically MAC OS (old) → Unix).
                .Replace("\n", Environment.NewLine); // Replace all with local line endings
        }
    }
}
