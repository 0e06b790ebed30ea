/*
 * Sends JavaScript that assigns the database's sites and sample points, serialized as JSON, to
 * mp5.siteSamplePoints. Only an authenticated user whose database list includes DBID gets it;
 * everyone else gets 401 with no body. The last-modified date of sample points drives a
 * conditional GET: a client copy at least that new receives 304. If that date cannot be read, the
 * list is always rendered.
 */
using RENBEBEX.BOL;
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.BOL.Services;
using RENBEBEX.BOL.Static_Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Web;
using System.Web.Script.Serialization;

namespace RENBEBEX.PrinoNex.js
{
    public class ListSamplePoints : IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/javascript";
            // Convert.ToInt32 returns 0 for a missing DBID and throws on non-numeric text.
            int iDatabaseID = Convert.ToInt32(context.Request.QueryString["DBID"], CultureInfo.InvariantCulture);

            // Authentication is checked first, so DatabaseValid is not called for anonymous users.
            if (HttpContext.Current.User.Identity.IsAuthenticated && DatabaseValid(iDatabaseID, HttpContext.Current.User.Identity.Name))
            {
                // A missing lang is passed on as an empty string.
                string sCulture = context.Request.QueryString["lang"] ?? "";
                DateTime? objectModifiedDate = null;

                try
                {
                    var objectRepository = ServiceLocator.Current.Create<IObjectRepository>();
                    // Any exception leaves the date null, which skips the 304 path and the cache
                    // headers further down.
                    objectModifiedDate = objectRepository.GetLastModifiedDateAsync(ObjectType.SamplePoint).GetAwaiter().GetResult();
                }
                catch
                {
                    objectModifiedDate = null;
                }

                if (objectModifiedDate != null)
                {
                    // check the cache headers to see if we need to regenerate the file
                    string ifModifiedSince = context.Request.Headers["If-Modified-Since"];
                    var res = false;

                    DateTime modifiedSinceDate = objectModifiedDate.Value;
                    // res stays false when the header is absent or unparsable. In that case the
                    // list is rendered.
                    if (ifModifiedSince != null && DateTime.TryParse(ifModifiedSince, out modifiedSinceDate))
                    {
                        res = modifiedSinceDate >= objectModifiedDate.Value;
                    }

                    if (res)
                    {
                        context.Response.StatusCode = 304;
                        context.Response.SuppressContent = true;
                        // Setting Last-Modified to now makes the next conditional request compare
                        // a later time against the data's date.
                        context.Response.Cache.SetLastModified(DateTime.Now);
                        HttpContext.Current.ApplicationInstance.CompleteRequest();
                    }
                    else
                    {
                        context.Response.Cache.SetLastModified(DateTime.Now);
                        context.Response.Cache.SetNoServerCaching();
                        context.Response.Cache.SetExpires(DateTime.Now);

                        RenderContents(context, iDatabaseID, sCulture);
                    }
                }
                else
                {
                    // No modification date is known, so the list is rendered without setting any
                    // cache headers.
                    RenderContents(context, iDatabaseID, sCulture);
                }
            }
            else
            {
                context.Response.StatusCode = 401;
                context.Response.SuppressContent = true;
                HttpContext.Current.ApplicationInstance.CompleteRequest();
            }
        }

        public void RenderContents(HttpContext context, int lDatabaseID, string sCulture)
        {
            List<SiteSamplePoints> itsSiteSamplePoints = DatabaseListings.ListSitesSamplePoints(lDatabaseID, sCulture);

            var oJSON = new JavaScriptSerializer();

            // Output looks like mp5.siteSamplePoints = [...];. It does not create mp5, so mp5 must
            // already be defined when this script runs.
            context.Response.Write("mp5.siteSamplePoints = " + oJSON.Serialize(itsSiteSamplePoints) + ";\n");
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        public bool DatabaseValid(int databaseId, string username)
        {
            var databaseRepository = ServiceLocator.Current.Create<IDatabaseRepository>();
            var availableDatabases = databaseRepository.ListDatabasesForUser(username);
            // True only if one of the user's databases has this id; an empty list gives false.
            var valid = availableDatabases.Any(x => x.Id == databaseId);
            return valid;
        }
    }
}
