/*
 * Serves the translation table for a language as JavaScript that assigns a JSON object to
 * mp5.resources, taking the language from a request path like /fr-FR.translations. Each language
 * and current database gets one cached JSON file under the content root's js folder; it is reused
 * while it exists and is not older than the database's generated time, otherwise it is rebuilt
 * through ITranslationFileService and rewritten. A client If-Modified-Since at or after the file
 * time gets 304, and if any needed service is missing the request moves on untouched.
 */
using RENBEBEX.PrinoNex.Interfaces.Services.Translations;
using RENBEBEX.BOL.Interfaces;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.Extensions.Hosting;

namespace RENBEBEX.PrinoNex.Services.Infrastructure.Middleware
{
    public class TranslationsMiddlewareResultHandler
    {
        private readonly RequestDelegate _next;
        /// <summary>
        /// Static, so reads and writes of cache files are serialized across all instances in this
        /// process.
        /// </summary>
        private static readonly object _cacheFileLock = new object();
        public TranslationsMiddlewareResultHandler(RequestDelegate next)
        {
            _next = next;
        }

        public async Task Invoke(HttpContext context)
        {
            // For /fr-FR.translations this strips the suffix and slashes to give fr-FR; only a
            // missing path falls back to en-GB.
            string language = context.Request.Path.Value?.Replace(".translations", string.Empty).Replace("/", string.Empty);
            if (language == null)
            {
                language = "en-GB";
            }

            var env = context.RequestServices.GetService<IHostEnvironment>();
            var settings = context.RequestServices.GetService<ISettings>();
            ITranslationFileService translationFileService = context.RequestServices.GetService<ITranslationFileService>();
            if (env != null && settings != null && translationFileService != null)
            {
                var cacheFolder = Path.GetFullPath(Path.Combine(env.ContentRootPath, "js"));
                // With language fr-FR and CurrentDatabaseID 3 the file is
                // JavascriptResource_fr-FR_3.js; a null database id leaves the part after the last
                // underscore empty.
                var cacheFile = Path.GetFullPath(Path.Combine(cacheFolder, "JavascriptResource_" + language + "_" + settings.CurrentDatabaseID + ".js"));
                // Any language value that makes the resolved file land outside the js folder skips
                // caching entirely and hands the request on.
                if (!string.Equals(Path.GetDirectoryName(cacheFile), cacheFolder, StringComparison.Ordinal))
                {
                    await _next.Invoke(context).ConfigureAwait(false);
                    return;
                }

                DateTime? modified = null;
                if (File.Exists(cacheFile))
                {
                    // A failure reading the timestamp is treated as no cache file, forcing a
                    // rebuild.
                    try
                    {
                        modified = File.GetLastWriteTime(cacheFile);
                    }
                    catch
                    {
                        modified = null;
                    }
                }

                IDictionary<string, string> translations;
                if (modified != null)
                {
                    // validate the modified date against the database
                    var databaseModified = RENBEBEX.PrinoNex.AppCode.Translation.GetGeneratedDateTime(settings.CurrentDatabaseID ?? 0, language);
                    if (databaseModified != null)
                    {
                        // Translations generated in the database after the file was written make
                        // the file stale; clearing modified sends control to the rebuild branch.
                        if (databaseModified.Value.ToUniversalTime() > modified.Value.ToUniversalTime())
                        {
                            modified = null;
                        }
                    }
                }

                if (modified != null)
                {
                    string modifiedSinceString = (string)context.Request.Headers["If-Modified-Since"];
                    bool modifiedSince = false;
                    if (modifiedSinceString != null && DateTime.TryParse(modifiedSinceString, out var modifiedSinceDate))
                    {
                        // A client copy dated at or after the file's write time counts as current.
                        modifiedSince = modifiedSinceDate.ToUniversalTime() >= modified.Value.ToUniversalTime();
                    }

                    context.Response.Headers.LastModified = new Microsoft.Extensions.Primitives.StringValues(DateTime.Now.ToString(CultureInfo.CurrentCulture));
                    context.Response.Headers.CacheControl = new Microsoft.Extensions.Primitives.StringValues("private, must-revalidate, max-age=3");

                    if (modifiedSince)
                    {
                        context.Response.StatusCode = StatusCodes.Status304NotModified;
                        return;
                    }

                    lock (_cacheFileLock)
                    {
                        translations = JsonSerializer.Deserialize<IDictionary<string, string>>(File.ReadAllText(cacheFile)) ?? new Dictionary<string, string>();
                    }
                }
                else
                {
                    // The freshly built set is written to the file before it is sent, so the next
                    // request can reuse it.
                    translations = await translationFileService.BuildAllTranslationsAsync(language, settings).ConfigureAwait(false);
                    lock (_cacheFileLock)
                    {
                        File.WriteAllText(cacheFile, JsonSerializer.Serialize(translations));
                    }
                }

                context.Response.Headers.ContentType = new Microsoft.Extensions.Primitives.StringValues("application/javascript");
                await context.Response.WriteAsync("mp5.resources = " + JsonSerializer.Serialize(translations)).ConfigureAwait(false);
            }
            else
            {
                await _next.Invoke(context).ConfigureAwait(false);
            }
        }
    }
}
