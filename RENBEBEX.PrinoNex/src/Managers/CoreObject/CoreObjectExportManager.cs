/*
 * Lists the core object types to choose from and builds a translation spreadsheet for one type.
 * GetExportFileAsync resolves the culture to a language, reads the type's display names and writes
 * rows in a fixed order. The rows are a warning header, a culture/type/database row, a blank row,
 * column headers, and then one row per item sorted by default value. The import manager in this
 * document reads files back by these row positions, so the layout and column order must stay in
 * step with it. The language file manager works on a single document between CreateDocument and
 * CompleteDocument, so those calls must bracket the AddRow calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Translations;
using RENBEBEX.BOL.Models;
using RENBEBEX.PrinoNex.Interfaces.Managers.CoreObject;
using RENBEBEX.PrinoNex.Interfaces.Managers.Language;
using RENBEBEX.PrinoNex.Models.Translation;
using NUglify.Helpers;

namespace RENBEBEX.PrinoNex.Managers.CoreObject
{
    public class CoreObjectExportManager : ICoreObjectExportManager
    {
        private const string _cellProtectionPassword = "CELL_PROTECTION_PASSWORD";
        /// <summary>
        /// For this type id, items carry an extra units column, which changes both the header and
        /// the data row layouts below.
        /// </summary>
        private const int _coreObjectVariableTypeId = 4;

        private readonly ITranslationService _translationService;
        private readonly ILanguageFileManager _languageFileManager;
        private readonly ILanguageManager _languageManager;
        private readonly ICoreObjectRepository _coreObjectRepository;

        public CoreObjectExportManager(ITranslationService translationService, ILanguageFileManager languageFileManager, ILanguageManager languageManager, ICoreObjectRepository coreObjectRepository)
        {
            _translationService = translationService;
            _languageFileManager = languageFileManager;
            _languageManager = languageManager;
            _coreObjectRepository = coreObjectRepository;
        }

        public IEnumerable<KeyValuePair<int, string>> GetAllTypes()
        {
            // Only types flagged Show are returned. Each name gets a space before its inner
            // capital runs, so "SamplePoint" becomes "Sample Point". The leading capital gets no
            // space because \B needs a word character before it.
            return _coreObjectRepository.GetAll().Where(c => c.Show)
                .Select(c => new KeyValuePair<int, string>(c.Id, System.Text.RegularExpressions.Regex.Replace(c.Name, "(\\B[A-Z]+?(?=[A-Z][^A-Z])|\\B[A-Z]+?(?=[^A-Z]))", " $1"))).ToList();
        }

        public async Task<byte[]> GetExportFileAsync(int databaseId, int coreObjectTypeId, string culture)
        {
            var language = await _languageManager.GetAsync(culture).ConfigureAwait(false);
            // Display names are read by type and language id. The databaseId argument is only
            // written into the sheet and plays no part in this query.
            var items = _coreObjectRepository.ListDisplayNames(coreObjectTypeId, language.Id);

            var orderedItems = items.OrderBy(x => x.defaultValue);

            // The variable type constant passed here equals four, the same as the number of cells
            // every row below adds.
            _languageFileManager.CreateDocument(_coreObjectVariableTypeId);

            _languageFileManager.AddRow(
                new Models.Translation.LanguageExportValue(_translationService.GetTranslation("LanguageExportWarningHeader")), 
                new Models.Translation.LanguageExportValue(string.Empty), 
                new Models.Translation.LanguageExportValue(string.Empty), 
                new Models.Translation.LanguageExportValue(string.Empty));
            // On import, the culture, type id and database id are read back from cells 1, 2 and 3
            // of this second row.
            _languageFileManager.AddRow(
                new Models.Translation.LanguageExportValue("Culture, Type, Database"), 
                new Models.Translation.LanguageExportValue(culture), 
                new Models.Translation.LanguageExportValue(coreObjectTypeId.ToStringInvariant()), 
                new Models.Translation.LanguageExportValue(databaseId.ToStringInvariant()));
            _languageFileManager.AddRow(
                new Models.Translation.LanguageExportValue(string.Empty), 
                new Models.Translation.LanguageExportValue(string.Empty), 
                new Models.Translation.LanguageExportValue(string.Empty), 
                new Models.Translation.LanguageExportValue(string.Empty));

            if (coreObjectTypeId == _coreObjectVariableTypeId)
            {
                _languageFileManager.AddRow(
                    new Models.Translation.LanguageExportValue("TranslationId"),
                    new Models.Translation.LanguageExportValue("TranslationDefault"),
                    new Models.Translation.LanguageExportValue("Units"),
                    new Models.Translation.LanguageExportValue("TranslationText"));
            }
            else
            {
                _languageFileManager.AddRow( 
                    new Models.Translation.LanguageExportValue("TranslationId"),
                    new Models.Translation.LanguageExportValue("TranslationDefault"),
                    new Models.Translation.LanguageExportValue("TranslationText"),
                    new Models.Translation.LanguageExportValue(string.Empty));
            }
            // Only the translation-text cell is built with the extra true flag. For the variable
            // type that cell comes fourth, after units; otherwise it comes third, followed by an
            // empty cell. A null display value is written as empty.
            if (coreObjectTypeId == _coreObjectVariableTypeId)
            {
                orderedItems.ForEach(x =>
                    _languageFileManager.AddRow(
                        new Models.Translation.LanguageExportValue(x.key),
                        new Models.Translation.LanguageExportValue(x.defaultValue),
                        new Models.Translation.LanguageExportValue(x.additionalData),
                        new Models.Translation.LanguageExportValue(x.displayValue ?? string.Empty, true)));
            }
            else
            {
                orderedItems.ForEach(x =>
                    _languageFileManager.AddRow(
                        new Models.Translation.LanguageExportValue(x.key),
                        new Models.Translation.LanguageExportValue(x.defaultValue),
                        new Models.Translation.LanguageExportValue(x.displayValue ?? string.Empty, true),
                        new Models.Translation.LanguageExportValue(string.Empty)));
            }

            return _languageFileManager.CompleteDocument(_cellProtectionPassword);
        }
    }
}
