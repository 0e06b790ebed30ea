/*
 * Reads an uploaded translation spreadsheet and writes changed display names back to the core
 * object repository of the database named in the file. ImportFileAsync walks the rows by position.
 * Row 1 must give a known culture, an integer object type and an existing database id; rows 0, 2
 * and 3 are skipped; each later row goes to ProcessObjectNameTranslationUpdateAsync. That helper
 * looks up the row's id in a list of display names loaded once per instance and saves the text
 * only when it differs. When anything is saved it sets a flag, and after the last row
 * ImportFileAsync then invalidates the translation cache for the culture.
 */
using System.Globalization;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Translations;
using RENBEBEX.BOL.Interfaces.Managers.Translations;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Translations;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Interfaces.Managers.CoreObjects;
using RENBEBEX.PrinoNex.Interfaces.Managers.Locales;
using RENBEBEX.PrinoNex.Models.ViewModels.Locales;
using Microsoft.AspNetCore.Http;

namespace RENBEBEX.PrinoNex.Managers.CoreObjects;

public class CoreObjectImportManager : ICoreObjectImportManager
{
    private const int _coreObjectVariableObjectId = 4;

    /// <summary>
    /// Display names for the file's type and language. They are loaded by the first data row and
    /// reused for every later row handled by this instance.
    /// </summary>
    private IEnumerable<TranslationItem> _displayNames;

    /// <summary>
    /// Set once any display name is saved. It decides whether the cache is invalidated at the end
    /// of the import.
    /// </summary>
    private bool _translationsUpdated;

    private readonly ILanguageManager _languageManager;

    private readonly ILanguageFileManager _languageFileManager;

    private readonly Func<int, ILegacyCoreObjectRepository> _coreObjectRepositoryFactory;

    private readonly IDatabaseRepository _databaseRepository;

    private readonly ITranslationService _translationService;

    public CoreObjectImportManager(
        ILanguageManager languageManager,
        ILanguageFileManager languageFileManager,
        Func<int, ILegacyCoreObjectRepository> coreObjectRepositoryFactory,
        IDatabaseRepository databaseRepository,
        ITranslationService translationService)
    {
        _languageManager = languageManager;
        _languageFileManager = languageFileManager;
        _coreObjectRepositoryFactory = coreObjectRepositoryFactory;
        _databaseRepository = databaseRepository;
        _translationService = translationService;
    }

    /// <summary>
    /// A bad header row ends the import at once with a single error, before any data row is
    /// handled. A bad data row adds an error and sets Success to false, but the remaining rows are
    /// still imported.
    /// </summary>
    public async Task<LanguageImportResult> ImportFileAsync(IFormFile file)
    {
        string cultureCode = null;
        var result = new LanguageImportResult() { Success = true };

        await using var inputStream = new MemoryStream();
        file.CopyTo(inputStream);
        // Rewound after the copy so that GetRows reads from the first byte.
        inputStream.Seek(0, SeekOrigin.Begin);

        // Zero-based row index; the switch uses it to decide what each row means.
        var currLine = 0;
        var databaseId = 0;
        var globalisationObjectId = 0;

        foreach (var record in _languageFileManager.GetRows(inputStream))
        {
            switch (currLine)
            {
                // The culture, object type and database id set here are used by every data row
                // that follows.
                case 1:
                    //this is the culture row, do not import this line
                    cultureCode = record[1];
                    if (string.IsNullOrWhiteSpace(cultureCode))
                    {
                        result.Success = false;

                        result.Errors.Add(new LanguageImportError()
                        {
                            MessageResourceKey = "InvalidCulture",
                            Detail = cultureCode
                        });

                        return result;
                    }

                    try
                    {
                        // GetCultureInfo throws CultureNotFoundException for a name it does not
                        // know. That is reported with the same InvalidCulture error as a blank
                        // code.
                        CultureInfo.GetCultureInfo(cultureCode);
                    }
                    catch (CultureNotFoundException)
                    {
                        result.Success = false;

                        result.Errors.Add(new LanguageImportError()
                        {
                            MessageResourceKey = "InvalidCulture",
                            Detail = cultureCode
                        });

                        return result;
                    }

                    if (!int.TryParse(record[2], out globalisationObjectId))
                    {
                        result.Success = false;

                        result.Errors.Add(new LanguageImportError()
                        {
                            MessageResourceKey = "InvalidObjectType",
                            Detail = record[2]
                        });

                        return result;
                    }

                    // The id must parse and must also match a database found by the repository.
                    // Failing either check gives InvalidDatabaseId with the raw cell text.
                    if (!int.TryParse(record[3], out databaseId) || await _databaseRepository.GetByIdAsync(databaseId).ConfigureAwait(false) == null)
                    {
                        result.Success = false;

                        result.Errors.Add(new LanguageImportError()
                        {
                            MessageResourceKey = "InvalidDatabaseId",
                            Detail = record[3]
                        });

                        return result;
                    }

                    break;

                case 0:
                    //this is the warning row, do not import this line
                    break;

                case 2:
                    //this is a blank row, do not import this line
                    break;

                case 3:
                    //this is the headings row, do not import this line
                    break;

                default:
                    var translationId = record[0];

                    string namedDefinition;

                    // The text column matches the export: index 3 for type 4, after Units, and
                    // index 2 otherwise. If a row is too short to have that cell, the text is an
                    // empty string. That differs from any non-empty stored value, so an empty
                    // translation is saved.
                    if (globalisationObjectId == _coreObjectVariableObjectId)
                    {
                        namedDefinition = record.Length > 3 ? record[3] : string.Empty;
                    }
                    else
                    {
                        namedDefinition = record.Length > 2 ? record[2] : string.Empty;
                    }

                    var variableUpdated = await ProcessObjectNameTranslationUpdateAsync(cultureCode, databaseId, globalisationObjectId, translationId, namedDefinition).ConfigureAwait(false);

                    // False means the id was not found in the display name list. A row whose text
                    // is unchanged still counts as success.
                    if (!variableUpdated)
                    {
                        result.Success = false;

                        result.Errors.Add(new LanguageImportError()
                        {
                            MessageResourceKey = "InvalidTranslationId",
                            Detail = record[0]
                        });
                    }

                    break;
            }

            currLine++;
        }

        // This runs even when Success is false, so rows saved before a failing row still cause the
        // culture's cached translations to be invalidated.
        if (_translationsUpdated)
        {
            _translationService.InvalidateCache(cultureCode);
        }

        return result;
    }

    /// <summary>
    /// Returns true when translationId exists among the loaded display names, whether or not
    /// anything was saved.
    /// </summary>
    private async Task<bool> ProcessObjectNameTranslationUpdateAsync(string cultureCode, int databaseId,
        int globalisationObjectId, string translationId, string translationText)
    {
        var language = await _languageManager.GetAsync(cultureCode).ConfigureAwait(false);

        // A repository is created on each call, from the factory, for the file's database id.
        var coreObjectRepository = _coreObjectRepositoryFactory.Invoke(databaseId);

        if (_displayNames == null)
        {
            _displayNames = coreObjectRepository.ListDisplayNames(globalisationObjectId, language.Id);
        }

        var existingVariable = _displayNames.FirstOrDefault(x => x.key == translationId);

        if (existingVariable == null)
        {
            return false;
        }

        // Null and empty count as equal. A stored null against an empty cell saves nothing, while
        // a stored "Open" against a cell holding "Opened" saves "Opened".
        if ((existingVariable.displayValue ?? string.Empty) != (translationText ?? string.Empty))
        {
            // The key is a string in the list, but it is saved as an integer parsed with the
            // invariant culture.
            var translationKey = int.Parse(existingVariable.key, NumberStyles.Integer, CultureInfo.InvariantCulture);
            coreObjectRepository.SaveDisplayName(globalisationObjectId, translationKey, language.Id, translationText);
            _translationsUpdated = true;
        }

        return true;
    }
}
