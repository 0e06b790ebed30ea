/*
 * Serves translation data to clients, mostly without sign-in: the current culture name, the
 * selectable languages, processed translation files for each culture, and raw translations with a
 * timestamp. Administrators can also export a culture as an Excel workbook and import edited
 * files. The processed path finds a cache file for each database and its last-modified time before
 * loading. The raw path takes its timestamp from GetModifiedAcrossAllAsync for the culture. The
 * overloads without lastChange call the full versions with null.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Translations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.Locales;
using RENBEBEX.PrinoNex.Interfaces.Services.Locales;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System.Globalization;
using System.Threading;

namespace RENBEBEX.PrinoNex.Controllers.api.Locales;

[Route("api/translations")]
[ApiController]
public class TranslationApiController : ControllerBase
{
    private readonly ILanguageEditingManager _languageEditingManager;
    private readonly ITranslationFileService _translationFileService;
    private readonly IWebTranslationCacheFileService _webTranslationCacheFileService;
    private readonly ILanguageManager _languageManager;
    private readonly ISettings _settings;
    private readonly ICoreObjectManager _coreObjectManager;


    public TranslationApiController(ILanguageEditingManager languageEditingManager, ITranslationFileService translationFileService, IWebTranslationCacheFileService webTranslationCacheFileService, ILanguageManager languageManager, ISettings settings, ICoreObjectManager coreObjectManager)
    {
        _languageEditingManager = languageEditingManager;
        _translationFileService = translationFileService;
        _webTranslationCacheFileService = webTranslationCacheFileService;
        _languageManager = languageManager;
        _settings = settings;
        _coreObjectManager = coreObjectManager;
    }


    [HttpGet("culture")]
    [AllowAnonymous]
    [UnchangedCase]
    public IActionResult GetCulture()
    {
        // Returns the culture already set on the request's thread. This controller does not choose
        // it.
        var response = Thread.CurrentThread.CurrentCulture.Name;
        return Ok(response);
    }

    [AllowAnonymous]
    [HttpGet("")]
    [UnchangedCase]
    public async Task<IActionResult> GetSupportedLanguagesAsync()
    {
        var response = await _languageManager.GetSelectableLanguagesAsync().ConfigureAwait(false);
        return Ok(response);
    }


    [HttpGet("export/{culture}")]
    [RoleAuthorize(Role.Administrator)]
    public IActionResult ExportLanguage(string culture)
    {
        // The culture is used as given in the download name, so "de-DE" gives
        // translations_de-DE.xlsx.
        var exportFileName = "translations_" + culture + ".xlsx";
        return File(_languageEditingManager.GetLanguageExportFile(culture), "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", exportFileName);
    }


    [HttpPost("import")]
    [RoleAuthorize(Role.Administrator)]
    public async Task<IActionResult> ImportLanguageAsync(IFormFile file)
    {
        var importResult = await _languageEditingManager.ImportLanguageFileAsync(file).ConfigureAwait(false);
        return Ok(importResult);
    }


    [AllowAnonymous]
    [HttpGet("culture/{culture}")]
    [UnchangedCase]
    public IActionResult GetTranslationSource(string culture)
    {
        return GetTranslationSource(culture, null);
    }


    [AllowAnonymous]
    [HttpGet("culture/unknown")]
    [UnchangedCase]
    public IActionResult GetTranslationSource()
    {
        var cultureCode = Thread.CurrentThread.CurrentCulture.Name;
        return GetTranslationSource(cultureCode, null);
    }


    [AllowAnonymous]
    [HttpGet("culture/{culture}/{lastChange:DateTime?}")]
    [UnchangedCase]
    public IActionResult GetTranslationSource(string culture, DateTime? lastChange)
    {
        // A missing CurrentDatabaseID becomes 0 for both the cache path and the load, so both
        // refer to the same database.
        var cacheFile = _webTranslationCacheFileService.FilePath(culture, _settings.CurrentDatabaseID ?? 0);
        DateTime? oldestModified = null;

        // oldestModified starts as null and is replaced by the last-modified value the service
        // reports for the cache file. LoadFile then receives that value alongside the client's
        // lastChange.
        oldestModified = _translationFileService.GetFilelastModified(0, culture, cacheFile, oldestModified);

        var response = _translationFileService.LoadFile(culture, lastChange, oldestModified, _settings.CurrentDatabaseID ?? 0);
        response.Culture = culture;
        return Ok(response);
    }


    [AllowAnonymous]
    [HttpGet("raw/culture/{culture}")]
    [UnchangedCase]
    public Task<IActionResult> GetRawTranslationsAsync(string culture)
    {
        return GetRawTranslationsAsync(culture, null);
    }


    [AllowAnonymous]
    [HttpGet("raw/culture/{culture}/date")]
    [UnchangedCase]
    public async Task<IActionResult> GetRawTranslationModifiedDateAsync(string culture)
    {
        // GetCultureInfo throws CultureNotFoundException for a culture name it does not recognize.
        var cultureInfo = CultureInfo.GetCultureInfo(culture);
        var oldestModified = await _coreObjectManager.GetModifiedAcrossAllAsync(cultureInfo).ConfigureAwait(false);
        if (!oldestModified.HasValue)
        {
            // When no modification date is recorded, the current local time is returned, so the
            // response always carries a date.
            oldestModified = DateTime.Now;
        }

        return Ok(oldestModified.Value);
    }



    [AllowAnonymous]
    [HttpGet("raw/culture/{culture}/{lastChange:DateTime?}")]
    [UnchangedCase]
    public async Task<IActionResult> GetRawTranslationsAsync(string culture, DateTime? lastChange)
    {
        var cultureInfo = CultureInfo.GetCultureInfo(culture);
        var oldestModified = await _coreObjectManager.GetModifiedAcrossAllAsync(cultureInfo).ConfigureAwait(false);

        var response = _translationFileService.LoadRawData(culture, lastChange, oldestModified);
        response.Culture = culture;
        // The timestamp follows the same rule as the date endpoint: the modification value when
        // there is one, otherwise the current local time.
        if (oldestModified.HasValue)
        {
            response.Timestamp = oldestModified.GetValueOrDefault();
        }
        else
        {
            response.Timestamp = DateTime.Now;
        }

        return Ok(response);
    }
}
