/*
 * Returns JavaScript that assigns a JSON object of translated resource strings to mp5.resources,
 * creating mp5 if needed. The output is cached as a file in ~/js, one per culture and current
 * database id. A request first validates the file name. The cached file is dropped as stale when
 * it is missing, unreadable or older than the generated translations. A valid cached file is
 * answered with 304 or sent as is. Otherwise TranslateResources builds the object,
 * GetCoreTranslations merges the database's core translations, and RenderContents writes the file
 * and the response. IRequiresSessionState makes session state available, which the database
 * fallback uses.
 */
using System;
using RENBEBEX.BOL;
using Newtonsoft.Json.Linq;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.BOL.Services;
using RENBEBEX.PrinoNex.AppCode;
using System.Globalization;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using System.Linq;
using System.IO;
using Newtonsoft.Json;

namespace RENBEBEX.PrinoNex.js
{
    public class ListResources : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {
        /// <summary>
        /// Set in the constructor. IsReusable is false, so each request gets its own manager and
        /// repository.
        /// </summary>
        readonly ResourceManager _resourceManager;
        readonly IDatabaseRepository _databaseRepository;

        public ListResources()
        {
            _resourceManager = new ResourceManager();
            _databaseRepository = ServiceLocator.Current.Create<IDatabaseRepository>();
        }

        [System.Web.AspNetHostingPermission(System.Security.Permissions.SecurityAction.LinkDemand, Level = System.Web.AspNetHostingPermissionLevel.Low)]
        public string ResourceFileToJson(string strResourceFile)
        {
            return _resourceManager.ResourceFileToJson(strResourceFile);
        }

        public string GetResourceFile(string culture)
        {
            return _resourceManager.GetResourceFile(culture);
        }

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/javascript";
            var sCulture = context.Request.QueryString["Culture"];
            var settings = new Settings();
            // Culture de-DE with database 3 gives JavascriptResource_de-DE_3.js. A missing Culture
            // concatenates as empty, giving JavascriptResource__3.js.
            var cacheFileName = "JavascriptResource_" + sCulture + "_" + settings.CurrentDatabaseID + ".js";
            // Rejects a culture containing characters such as / or \, with status 400, before the
            // name reaches MapPath.
            if (cacheFileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                context.Response.StatusCode = 400;
                context.Response.SuppressContent = true;
                HttpContext.Current.ApplicationInstance.CompleteRequest();
                return;
            }
            var strCacheFile = context.Server.MapPath("~/js/" + cacheFileName);

            DateTime? cacheFileDateModified = null;
            if (File.Exists(strCacheFile))
            {
                try
                {
                    // Any failure reading the timestamp counts as no cache, which forces
                    // regeneration below.
                    cacheFileDateModified = File.GetLastWriteTime(strCacheFile);
                }
                catch
                {
                    cacheFileDateModified = null;
                }
            }
            if (cacheFileDateModified != null)
            {
                var cultureInfo = new CultureInfo(sCulture);
                var translationsDate = Translation.GetGeneratedDateTime(settings.CurrentDatabaseID, cultureInfo);
                if (translationsDate != null)
                {
                    // Translations generated after the file was written make the cache stale. Both
                    // sides are compared in UTC so local offsets cannot mask this.
                    if (translationsDate.Value.ToUniversalTime() > cacheFileDateModified.Value.ToUniversalTime())
                    {
                        cacheFileDateModified = null;
                    }
                }
            }

            if (cacheFileDateModified != null)
            {
                // check the cache headers to see if we need to regenerate the file
                string ifModifiedSince = context.Request.Headers["If-Modified-Since"];
                var res = false;
                if (ifModifiedSince != null)
                {
                    // A header that is missing or cannot be parsed leaves res false, so the file
                    // contents are sent.
                    if (DateTime.TryParse(ifModifiedSince, out var modifiedSinceDate))
                    {
                        res = modifiedSinceDate.ToUniversalTime() >= cacheFileDateModified.Value.ToUniversalTime();
                    }
                }

                if (res)
                {
                    context.Response.StatusCode = 304;
                    context.Response.SuppressContent = true;
                    // Last-Modified is set to now, so the client's next If-Modified-Since is at or
                    // after the file time and gets 304 until the file is rewritten.
                    context.Response.Cache.SetLastModified(DateTime.Now);
                    HttpContext.Current.ApplicationInstance.CompleteRequest();
                }
                else
                {
                    context.Response.Cache.SetLastModified(DateTime.Now);
                    // Output caching is off and the response expires at once, so the browser asks
                    // again on each use and reaches the checks above.
                    context.Response.Cache.SetNoServerCaching();
                    context.Response.Cache.SetExpires(DateTime.Now);

                    RenderFileContents(context, strCacheFile);
                }
            }
            else
            {
                // Reached when there is no usable cache file; this rebuilds the file and sends it.
                RenderContents(context, strCacheFile, sCulture, settings);
            }
        }

        /// <summary>
        /// Parses the resource file for the culture into a JObject and replaces each value with the
        /// translation of its key. It then merges core object translations for the current
        /// database.
        /// </summary>
        private JObject TranslateResources(string culture, Settings settings)
        {
            string gets_json = ResourceFileToJson(GetResourceFile(culture));
            JObject itsObj = JObject.Parse(gets_json);

            foreach (var queueEntry in itsObj)
            {
                itsObj[queueEntry.Key] = Translation.TranslateAndFill(queueEntry.Key);
            }

            // A database id of 0 or less falls back to the first database the repository returns.
            // That id is stored in the settings, the session and the cookie before translating.
            // With no databases, only the resource translations are returned.
            if (settings.CurrentDatabaseID <= 0)
            {
                var dbs = _databaseRepository.GetAll().ToList();
                if (dbs.Any())
                {
                    var currentDbId = dbs[0].Id;

                    settings.CurrentDatabaseID = currentDbId;
                    WebHelpers.SetupSession(settings);
                    settings.SaveCookieIfChanged();
                    return GetCoreTranslations(culture, settings, currentDbId, itsObj);
                }
            }
            else
            {
                return GetCoreTranslations(culture, settings, settings.CurrentDatabaseID, itsObj);
            }

            return itsObj;
        }

        /// <summary>
        /// Copies each core translation into items. A key that is already present is overwritten,
        /// so core translations win.
        /// </summary>
        static JObject GetCoreTranslations(string culture, Settings settings, int currentDatabaseId, JObject items)
        {
            var cultureItems = Translation.GetCoreObjectTranslations(culture, currentDatabaseId, settings.CurrentConnectionString);
            foreach (var item in cultureItems)
            {
                items[item.Key] = item.Value;
            }

            return items;
        }

        public void RenderContents(HttpContext context, string strCacheFile, string sCulture, Settings settings)
        {
            // JObject.ToString yields indented JSON, which is used directly as a JavaScript object
            // literal.
            var sContents = TranslateResources(sCulture, settings) + ";\n";

            var sbOut = new StringBuilder();

            // Creates the global mp5 only when it is absent, so other scripts' properties on it
            // survive.
            sbOut.AppendLine("if (typeof mp5 == 'undefined')");
            sbOut.AppendLine("   mp5 = {};");
            sbOut.AppendLine("mp5.resources  = " + sContents);

            var sOut = sbOut.ToString();
            // The file is written before the response, so later requests serve it until
            // translations are regenerated.
            File.WriteAllText(strCacheFile, sOut);
            context.Response.Write(sOut);
        }

        public void RenderFileContents(HttpContext context, string strCacheFile)
        {
            context.Response.Write(File.ReadAllText(strCacheFile));
        }

        public bool IsReusable
        {
            get { return false; }
        }
    }
}
