/*
 * Builds the path of a per-culture, per-database JavaScript translation file under wwwroot/js, for
 * example JavascriptResource_fr-FR_3.js for fr-FR and database 3.
 */
using RENBEBEX.PrinoNex.Interfaces.Services.Locales;

using Microsoft.Extensions.Hosting;

using System.IO;

namespace RENBEBEX.PrinoNex.Services.Locales;

public class WebTranslationCacheFileService : IWebTranslationCacheFileService
{
    private readonly IHostEnvironment _hostEnvironment;


    public WebTranslationCacheFileService(IHostEnvironment hostEnvironment)
    {
        this._hostEnvironment = hostEnvironment;
    }

    public string FilePath(string culture, int databaseId) => Path.Combine(this._hostEnvironment.ContentRootPath, "wwwroot", "js", $"JavascriptResource_{culture}_{databaseId}.js");

}
