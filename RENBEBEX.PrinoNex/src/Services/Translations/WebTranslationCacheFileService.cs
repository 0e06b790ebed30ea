/*
 * Computes where the generated JavaScript translation file for a culture and database lives;
 * nothing is read or created here.
 */
using System.IO;
using RENBEBEX.PrinoNex.AppCode;
using RENBEBEX.PrinoNex.Interfaces.Services.Translations;
using Microsoft.Extensions.Hosting;

namespace RENBEBEX.PrinoNex.Services.Translations
{
    public class WebTranslationCacheFileService: IWebTranslationCacheFileService
    {
        private readonly IHostEnvironment _hostEnvironment;

        public WebTranslationCacheFileService(IHostEnvironment hostEnvironment)
        {
            _hostEnvironment = hostEnvironment;
        }
        public string FilePath(string culture, int databaseId)
        {
            // The path is under wwwroot/js in the content root, e.g. culture fr-FR and database 3
            // give JavascriptResource_fr-FR_3.js.
            return Path.Combine(_hostEnvironment.ContentRootPath, "wwwroot", "js", $"JavascriptResource_{culture}_{databaseId}.js");
        }
    }
}
