/*
 * Serves an HTML application-cache manifest for a custom form. It picks a manifest template under
 * ~/CustomForms, fills in three placeholders from the request's Lang culture and the selection's
 * last-modified date, and writes the text as text/cache-manifest. Because the selection date is
 * written into the text, the manifest bytes change whenever the selection is edited, so browsers
 * refetch the cached files.
 */
using RENBEBEX.BOL;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Services;
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Web;

namespace RENBEBEX.PrinoNex.CustomForms
{
    public class FormManifest : IHttpHandler
    {
        public string FormName { get; set; }

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/cache-manifest";

            // Takes the requested physical file's name without its extension, e.g. a path ending
            // in Schedule6.xyz gives Schedule6.
            string formName = Path.GetFileNameWithoutExtension(HttpContext.Current.Request.PhysicalPath);
            string sDatabaseID = HttpContext.Current.Request["DBID"];
            string sSelectionID = HttpContext.Current.Request["SELID"];
            string Lang = HttpContext.Current.Request["Lang"];
            string cust = HttpContext.Current.Request["Cust"];

            // This must run before the replacements below, which read the thread culture's name.
            // new CultureInfo throws if Lang is missing or is not a known culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(Lang);
            var objectRepositoryFunc = ServiceLocator.Current.Create<Func<int, IObjectRepository>>();
            // DBID and SELID must be integer text, because int.Parse throws on a missing or
            // non-numeric value.
            var objectRepository = objectRepositoryFunc(int.Parse(sDatabaseID, CultureInfo.InvariantCulture));
            var selectionLastModifiedDate = objectRepository.GetLastModifiedDateAsync(ObjectType.Selection,
                int.Parse(sSelectionID, CultureInfo.InvariantCulture)).GetAwaiter().GetResult();

            string appcachecontents = "";
            if (string.IsNullOrEmpty(appcachecontents))
            {
                string manifestFile;
                // Without Cust, a form-specific template is used when it exists and
                // FormCommon.manifest otherwise. With any Cust value, the common template is used.
                if (string.IsNullOrEmpty(cust))
                {
                    manifestFile = context.Server.MapPath("~/CustomForms/" + formName + ".manifest");
                    if (!File.Exists(manifestFile))
                    {
                        manifestFile = context.Server.MapPath("~/CustomForms/FormCommon.manifest");
                    }
                }
                else
                {
                    manifestFile = context.Server.MapPath("~/CustomForms/FormCommon.manifest");
                }

                appcachecontents = File.ReadAllText(manifestFile);
                // .Value throws if the repository returns no date. The UTC value only has to
                // differ after each edit so that the manifest text changes.
                appcachecontents = appcachecontents.Replace("##SELECTIONDATE##", selectionLastModifiedDate.Value.ToUniversalTime().ToString(CultureInfo.InvariantCulture));
                // With Lang fr-FR this becomes ../js/ListResource.ashx?Culture=fr-FR, and the next
                // replacement gives ../Scripts/i18n/angular-locale_fr-FR.js.
                appcachecontents = appcachecontents.Replace("#resourcefile#", "../js/ListResource.ashx?Culture=" +
                    Thread.CurrentThread.CurrentCulture.Name);
                appcachecontents = appcachecontents.Replace ("#angularfile#", "../Scripts/i18n/angular-locale_" + Thread.CurrentThread.CurrentCulture.Name + ".js");
            }
            context.Response.Write(appcachecontents);
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

    }
}
