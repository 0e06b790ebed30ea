/*
 * Serves translation data over HTTP: the current thread culture, the selectable languages, an
 * Excel export and import of translations, and per-culture translation payloads. Export and import
 * need an authenticated member, and every other route is open to anonymous callers. The culture
 * routes resolve a cache file path for the current database, read that file's last-modified time
 * and let the file service load translations against the caller's lastChange. The raw routes
 * instead ask the core object manager for the newest modification across all objects of the
 * culture and pass that on. Overloads without a lastChange delegate with null.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Translations;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Translations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Models.Api.Response.Translations;
using RENBEBEX.PrinoNex.Models.Translation;
using RENBEBEX.PrinoNex.Models.Validators.Translation;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api
{
    [ApiController]
    [Route("api/translations")]
    public class TranslationApiController : ControllerBase
    {
        /// <summary>
        /// Each dependency is injected once through the constructor and only read afterwards; this
        /// manager builds the export file and handles the import.
        /// </summary>
        readonly Interfaces.Managers.Language.ILanguageEditingManager _languageEditingManager;
        readonly ITranslationFileService _translationFileService;
        readonly IWebTranslationCacheFileService _webTranslationCacheFileService;
        readonly ILanguageManager _languageManager;
        readonly ISettings _settings;
        readonly ICoreObjectManager _coreObjectManager;

        public TranslationApiController(Interfaces.Managers.Language.ILanguageEditingManager languageEditingManager,
          ITranslationFileService translationFileService,
          IWebTranslationCacheFileService webTranslationCacheFileService,
          ILanguageManager languageManager, ISettings settings,
          ICoreObjectManager coreObjectManager)
        {
            _languageEditingManager = languageEditingManager;
            _translationFileService = translationFileService;
            _webTranslationCacheFileService = webTranslationCacheFileService;
            _languageManager = languageManager;
            _settings = settings;
            _coreObjectManager = coreObjectManager;
        }

        [AllowAnonymous]
        [HttpGet("culture")]
        [UnchangedCase]
        public IActionResult GetCulture()
        {
            // The culture name comes from the request thread, so it reflects whatever culture was
            // set for this request, such as "en-US", returned as a plain string.
            var culture = Thread.CurrentThread.CurrentCulture.Name;

            return Ok(culture);
        }

        [AllowAnonymous]
        [HttpGet("")]
        [UnchangedCase]
        public async Task<IActionResult> GetSupportedLanguages()
        {
            var languages = await _languageManager.GetSelectableLanguagesAsync().ConfigureAwait(false);

            return Ok(languages);
        }

        /// <summary>
        /// Returns a file stream for the desired language which can be downloaded to a user's local hard-drive.
        /// </summary>
        /// <param name="culture">Culture representing a language (en-US)</param>
        /// <returns><see cref="FileResult">HTTP response, Status: 200 (OK) or Status: 500 (Internal Server Error)</see></returns>
        [HttpGet("export/{culture}")]
        [RoleAuthorize(Role.AuthenticatedMember)]
        public IActionResult ExportLanguage(string culture)
        {
            // The requested culture goes straight into the download name; for example "de-DE"
            // gives "translations_de-DE.xlsx".
            var fileName = $"translations_{culture}.xlsx";
            var buffer = _languageEditingManager.GetLanguageExportFile(culture);

            // This is the standard MIME type for .xlsx, and passing a download name makes the
            // response an attachment rather than inline content.
            return File(buffer, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", fileName);
        }

        /// <summary>
        /// Returns a obkect for the language import.
        /// </summary>
        /// <param name="file">excel file that has to be uplaoded containing the translations.</param>
        /// <returns><see cref="LanguageImportResult">HTTP response, Status: 200 (OK) or Status: 500 (Internal Server Error)</see></returns>
        [HttpPost("import")]
        [RoleAuthorize(Role.AuthenticatedMember)]
        public async Task<IActionResult> ImportLanguageAsync(IFormFile file)
        {
            // The uploaded form file is handed to the manager without checks here, and whatever
            // result it reports is returned with status 200.
            var importResult = await _languageEditingManager.ImportLanguageFileAsync(file).ConfigureAwait(false);
            return Ok(importResult);
        }

        [AllowAnonymous]
        [HttpGet("culture/{culture}")]
        [UnchangedCase]
        public IActionResult GetTranslationSource(string culture)
        {
            // Passing a null lastChange means the file service gets no client-side timestamp to
            // compare against.
            return GetTranslationSource(culture, null);
        }

        /// <summary>
        /// ASP.NET Core routing prefers the literal "unknown" segment over the {culture} parameter,
        /// so this action handles that path and uses the thread culture instead.
        /// </summary>
        [AllowAnonymous]
        [HttpGet("culture/unknown")]
        [UnchangedCase]
        public IActionResult GetTranslationSource()
        {
            var culture = Thread.CurrentThread.CurrentCulture.Name;
            return GetTranslationSource(culture, null);
        }

        [AllowAnonymous]
        [HttpGet("culture/{culture}/{lastChange:DateTime?}")]
        [UnchangedCase]
        public IActionResult GetTranslationSource(string culture, DateTime? lastChange)
        {
            // GetValueOrDefault falls back to the type's default (0) when no current database ID
            // is set, so the path is then built for that default.
            var cacheFileLocation = _webTranslationCacheFileService.FilePath(culture, _settings.CurrentDatabaseID.GetValueOrDefault());
            DateTime? fileLastChange = null;
            // fileLastChange starts as null and is passed in; the value the service returns
            // replaces it as the cache file's modification time.
            fileLastChange = _translationFileService.GetFilelastModified(0, culture, cacheFileLocation, fileLastChange);

            // Both the client's lastChange and the cache file time go to LoadFile, which decides
            // the content; this controller does not compare them itself.
            var translationResponse = _translationFileService
               .LoadFile(culture, lastChange, fileLastChange, _settings.CurrentDatabaseID.GetValueOrDefault());
            // The requested culture is written onto the response after loading, so the client sees
            // which culture the payload belongs to.
            translationResponse.Culture = culture;

            return Ok(translationResponse);
        }

        /// <summary>
        /// Intended use: To allow Xamarin Native app to download everything at once
        /// </summary>
        /// <param name="culture"></param>
        /// <returns></returns>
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
            // GetCultureInfo throws CultureNotFoundException for names .NET does not recognise, so
            // an unknown culture fails before any lookup.
            var currentCulture = CultureInfo.GetCultureInfo(culture);
            // When no modification date exists, the server's local current time is returned
            // instead, so the response always carries a date.
            var newestModifiedDate = await _coreObjectManager
               .GetModifiedAcrossAllAsync(currentCulture)
               .ConfigureAwait(false)
               ?? DateTime.Now;

            return Ok(newestModifiedDate);
        }

        /// <summary>
        /// Intended use: To allow Xamarin Native app to download everything at once
        /// </summary>
        /// <param name="culture"></param>
        /// <returns></returns>
        [AllowAnonymous]
        [HttpGet("raw/culture/{culture}/{lastChange:DateTime?}")]
        [UnchangedCase]
        public async Task<IActionResult> GetRawTranslationsAsync(string culture, DateTime? lastChange)
        {
            var currentCulture = CultureInfo.GetCultureInfo(culture);
            DateTime? newestModifiedDate = await _coreObjectManager
                .GetModifiedAcrossAllAsync(currentCulture)
                .ConfigureAwait(false);

            // The caller's lastChange, which may be null, and the newest modification date are
            // both handed to the file service.
            RawTranslationResponse rawTranslationResponse =
                _translationFileService.LoadRawData(culture, lastChange, newestModifiedDate);

            rawTranslationResponse.Culture = culture;
            // The same fallback to local current time as in the date endpoint applies when no
            // modification date is known.
            if (newestModifiedDate.HasValue)
            {
                rawTranslationResponse.Timestamp = newestModifiedDate.Value;
            }
            else
            {
                rawTranslationResponse.Timestamp = DateTime.Now;
            }

            return Ok(rawTranslationResponse);
        }
    }
}
