/*
 * Serves a culture's translations as a JavaScript assignment to mp5.resources, caching them as
 * JSON in one file per culture and database under the content root's js folder. The culture comes
 * from the request path, so /fr-FR.translations gives fr-FR. The cached file is reused only while
 * caching is enabled and the file is newer than the translations' generated time; in that case
 * If-Modified-Since can produce a 304. Otherwise the translations are rebuilt and the file is
 * rewritten. If any required service can't be resolved, the request goes to the next middleware
 * instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.PrinoNex.Interfaces.Services.Locales;
using RENBEBEX.PrinoNex.Managers.Locales;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Net.Http.Headers;

namespace RENBEBEX.PrinoNex.Infrastructure.Middleware
{
    public class TranslationsMiddlewareResultHandler
    {
        private readonly RequestDelegate _next;
        /// <summary>
        /// Static, so it serialises cache-file reads and writes across every instance and every
        /// culture in the process.
        /// </summary>
        private static readonly object _cacheFileLock = new object();

        public TranslationsMiddlewareResultHandler(RequestDelegate next)
        {
            _next = next;
        }

        public async Task Invoke(HttpContext context)
        {
            // Every slash is removed, so /a/b.translations becomes "ab". The en-GB default applies
            // only when the path itself is null.
            string culture = context.Request.Path.Value?.Replace(".translations", String.Empty).Replace("/", String.Empty);
            culture ??= "en-GB";

            IHostEnvironment env = context.RequestServices.GetService<IHostEnvironment>();
            ISettings settings = context.RequestServices.GetService<ISettings>();
            IAppSettings appSettings = context.RequestServices.GetService<IAppSettings>();
            ITranslationFileService translationFileService = context.RequestServices.GetService<ITranslationFileService>();

            if(env != null && settings != null && translationFileService != null && appSettings != null)
            {
                string cacheFolder = Path.GetFullPath(Path.Combine(env.ContentRootPath, "js"));
                string cacheFile = Path.GetFullPath(Path.Combine(cacheFolder, "JavascriptResource_" + culture + "_" + settings.CurrentDatabaseID.ToString() + ".js"));
                // A 404 is returned when the culture text makes the combined path resolve outside
                // the js folder.
                if(!String.Equals(Path.GetDirectoryName(cacheFile), cacheFolder, StringComparison.Ordinal))
                {
                    context.Response.StatusCode = StatusCodes.Status404NotFound;
                    return;
                }
                DateTime? cacheLastModified = null;
                if(File.Exists(cacheFile))
                {
                    try
                    {
                        cacheLastModified = File.GetLastWriteTime(cacheFile);
                    }
                    catch { cacheLastModified = null; }
                }

                if(cacheLastModified != null)
                {
                    DateTime? translationLastGenerated = Translation.GetGeneratedDateTime(settings.CurrentDatabaseID.GetValueOrDefault(), culture);
                    if(translationLastGenerated != null)
                    {
                        // Compared in UTC. A null generated time leaves the cache treated as
                        // valid.
                        if(translationLastGenerated.Value.ToUniversalTime() > cacheLastModified.Value.ToUniversalTime())
                        {
                            cacheLastModified = null;
                        }
                    }
                }

                // With caching disabled the translations are always rebuilt and rewritten, and a
                // 304 is never returned.
                if(!appSettings.EnableCaching)
                {
                    cacheLastModified = null;
                }

                if(cacheLastModified != null)
                {
                    //Check incoming header
                    string sinceDate = context.Request.Headers["If-Modified-Since"];
                    bool notModified = false;
                    if(sinceDate != null && DateTime.TryParse(sinceDate, out DateTime parsedSince))
                    {
                        // The client's copy counts as current when its date is at or after the
                        // file's write time.
                        notModified = parsedSince.ToUniversalTime() >= cacheLastModified.Value.ToUniversalTime();
                    }

                    context.Response.Headers.LastModified = DateTime.Now.ToString(System.Globalization.CultureInfo.CurrentCulture);
                    context.Response.Headers.CacheControl = "private, must-revalidate, max-age=3";

                    if(notModified)
                    {
                        context.Response.StatusCode = StatusCodes.Status304NotModified;
                        return;
                    }
                }

                IDictionary<string, string> translations;
                if(cacheLastModified != null)
                {
                    // The read takes the same lock as the rebuild, so it can't read a file that
                    // another request is halfway through writing.
                    lock(_cacheFileLock)
                    {
                        // A JSON null in the file becomes an empty dictionary.
                        translations = JsonSerializer.Deserialize<IDictionary<string, string>>(File.ReadAllText(cacheFile)) ?? new Dictionary<string, string>();
                    }
                }
                else
                {
                    //Rebuild
                    translations = await translationFileService.BuildAllTranslationsAsync(culture, settings).ConfigureAwait(false);
                    // Writes the cache file used by later requests. Concurrent rebuilds of the
                    // same culture write to the same file, one at a time.
                    lock(_cacheFileLock)
                    {
                        File.WriteAllText(cacheFile, JsonSerializer.Serialize(translations));
                    }
                }

                context.Response.Headers.ContentType = "application/javascript";
                // The dictionary is serialised into the script body, for example mp5.resources =
                // {"k":"v"}.
                await context.Response.WriteAsync($"mp5.resources = {JsonSerializer.Serialize(translations)}").ConfigureAwait(false);
            }
            else
            {
                await _next.Invoke(context).ConfigureAwait(false);
            }
        }
    }
}
