/*
 * Builds a translation spreadsheet for one kind of core object, and lists the kinds a user can
 * pick. GetAllTypes reads every core object type from the repository, keeps the ones whose Show
 * flag is set, and puts spaces into their names for display. GetExportFileAsync first resolves the
 * culture to a language and loads the display names for the chosen type and language. It then
 * calls the language file manager in order: CreateDocument, four fixed header rows, one row per
 * name, and finally CompleteDocument, whose bytes it returns. CoreObjectImportManager reads rows
 * back at exactly these fixed positions.
 */
using System.Text.RegularExpressions;
using RENBEBEX.BOL.Domain.Translations;
using RENBEBEX.BOL.Interfaces.Managers.Translations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Translations;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Interfaces.Managers.CoreObjects;
using RENBEBEX.PrinoNex.Interfaces.Managers.Locales;
using RENBEBEX.PrinoNex.Models.ViewModels.Locales;
using NUglify.Helpers;

namespace RENBEBEX.PrinoNex.Managers.CoreObjects;

public class CoreObjectExportManager : ICoreObjectExportManager
{
    /// <summary>
    /// Handed to CompleteDocument when the finished document is produced.
    /// </summary>
    private const string _cellProtectionPassword = "CELL_PROTECTION_PASSWORD";

    /// <summary>
    /// Type id whose rows carry an extra Units column. It is also the value passed to
    /// CreateDocument on every export, whatever type is requested.
    /// </summary>
    private const int _coreObjectVariableTypeId = 4;

    private readonly ILanguageFileManager _languageFileManager;

    private readonly ILanguageManager _languageManager;

    private readonly ILegacyCoreObjectRepository _coreObjectRepository;

    private readonly ITranslationService _translationService;

    public CoreObjectExportManager(
        ITranslationService translationService,
        ILanguageFileManager languageFileManager,
        ILanguageManager languageManager,
        ILegacyCoreObjectRepository coreObjectRepository)
    {
        _translationService = translationService;
        _languageFileManager = languageFileManager;
        _languageManager = languageManager;
        _coreObjectRepository = coreObjectRepository;
    }

    /// <summary>
    /// Returns id and readable-name pairs, materialised into a list.
    /// </summary>
    public IEnumerable<KeyValuePair<int, string>> GetAllTypes()
    {
        // The regex puts a space before each capital letter that is not at the start of a word, so
        // "CoreObjectName" becomes "Core Object Name". The \B stops the leading "C" from getting a
        // space.
        return _coreObjectRepository.GetAll()
            .Where(c => c.Show)
            .Select(c =>
                new KeyValuePair<int, string>(
                    c.Id,
                    Regex.Replace(
                        c.Name,
                        @"(\B[A-Z]+?(?=[A-Z][^A-Z])|\B[A-Z]+?(?=[^A-Z]))",
                        " $1")))
            .ToList();
    }

    public async Task<byte[]> GetExportFileAsync(int databaseId, int globalisationObjectId, string culture)
    {
        // The culture has to resolve to a language, because language.Id is read on the next
        // statement.
        var language = await _languageManager.GetAsync(culture).ConfigureAwait(false);

        // Rows are sorted by their default text, so the file follows the default values and not
        // the keys.
        var displayNames = _coreObjectRepository.ListDisplayNames(globalisationObjectId, language.Id)
            .OrderBy(x => x.defaultValue);

        _languageFileManager.CreateDocument(_coreObjectVariableTypeId);

        _languageFileManager.AddRow(new[]
        {
            new LanguageExportValue(_translationService.GetTranslation("LanguageExportWarningHeader"), false),
            new LanguageExportValue(string.Empty, false),
            new LanguageExportValue(string.Empty, false),
            new LanguageExportValue(string.Empty, false)
        });

        // Row 1 holds the culture, type id and database id in cells 1 to 3, which are the cells
        // the import reads. The ids are written with invariant formatting so that they parse back
        // as plain integers.
        _languageFileManager.AddRow(new[]
        {
            new LanguageExportValue("Culture, Type, Database", false),
            new LanguageExportValue(culture, false),
            new LanguageExportValue(globalisationObjectId.ToStringInvariant(), false),
            new LanguageExportValue(databaseId.ToStringInvariant(), false)
        });

        _languageFileManager.AddRow(new[]
        {
            new LanguageExportValue(string.Empty, false),
            new LanguageExportValue(string.Empty, false),
            new LanguageExportValue(string.Empty, false),
            new LanguageExportValue(string.Empty, false)
        });

        // Type 4 gets the headings id, default, units, text. Other types get the text in the third
        // column and an empty fourth, so every row stays four cells wide.
        if (globalisationObjectId == _coreObjectVariableTypeId)
        {
            _languageFileManager.AddRow(new[]
            {
                new LanguageExportValue("TranslationId", false),
                new LanguageExportValue("TranslationDefault", false),
                new LanguageExportValue("Units", false),
                new LanguageExportValue("TranslationText", false)
            });
        }
        else
        {
            _languageFileManager.AddRow(new[]
            {
                new LanguageExportValue("TranslationId", false),
                new LanguageExportValue("TranslationDefault", false),
                new LanguageExportValue("TranslationText", false),
                new LanguageExportValue(string.Empty, false)
            });
        }

        if (globalisationObjectId == _coreObjectVariableTypeId)
        {
            displayNames
                .ForEach(x =>
                {
                    // Only the translation text cell is passed true; every other cell is passed
                    // false. A null display value is written as an empty string, and
                    // additionalData fills the Units column.
                    _languageFileManager.AddRow(new[]
                    {
                        new LanguageExportValue(x.key, false),
                        new LanguageExportValue(x.defaultValue, false),
                        new LanguageExportValue(x.additionalData, false),
                        new LanguageExportValue(x.displayValue ?? string.Empty, true),
                    });
                });
        }
        else
        {
            // For types other than 4 the text sits at column index 2, which is where the import
            // looks for it.
            displayNames
                .ForEach(x =>
                {
                    _languageFileManager.AddRow(new[]
                    {
                        new LanguageExportValue(x.key, false),
                        new LanguageExportValue(x.defaultValue, false),
                        new LanguageExportValue(x.displayValue ?? string.Empty, true),
                        new LanguageExportValue(string.Empty, false),
                    });
                });
        }

        return _languageFileManager.CompleteDocument(_cellProtectionPassword);
    }
}
