using RENBEBEX.BOL.Interfaces.Repositories.Data;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Linq;
using System.Globalization;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.Primitives;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Security;

namespace RENBEBEX.PrinoNex.Services.Infrastructure.Middleware
{
    /// <summary>
    /// Answers 304 for endpoints marked with ObjectCacheAttribute when the client's
    /// If-Modified-Since equals the stored last-modified time and the user is a supervisor. Every
    /// other request runs the endpoint.
    /// </summary>
    public class ObjectCacheMiddlewareResultHandler
    {
        private readonly RequestDelegate _next;
        public ObjectCacheMiddlewareResultHandler(RequestDelegate next)
        {
            _next = next;
        }

        public async Task Invoke(HttpContext context)
        {
            // Invoke Actions are request delegates too. We need an extra delegate to check if the
            // endpoint should skip invokeNext later.
            bool invokeNext = true;

            var endpoint = context.GetEndpoint();
            DateTimeOffset clientContentTimestamp = default;
            DateTimeOffset serverContentModified = DateTimeOffset.UtcNow;
            if (endpoint != null)
            {
                var objectCacheAttribute = EndpointHasObjectCache(endpoint);
                if (objectCacheAttribute != null)
                {
                    // This starts out as false and is set back to true wherever a 304 cannot be
                    // decided.
                    invokeNext = false;

                    // GET the latest updated timestamp from server by looking up the database
                    if (!string.IsNullOrEmpty(context.Request.Headers["If-Modified-Since"]))
                    {
                        // If there is timestamp from client browsers, we have to compare them
                        clientContentTimestamp = DateTimeOffset.Parse(context.Request.Headers.IfModifiedSince.First(), CultureInfo.InvariantCulture);

                        var objectCacheService = context.RequestServices.GetService<IObjectRepository>();
                        if (objectCacheService != null)
                        {
                            DateTime? lastModifiedOnUtc = null;
                            if (string.IsNullOrEmpty(objectCacheAttribute.ObjectIdParameterName))
                            {
                                // no paramater - we are dealing with an entire list of objects
                                lastModifiedOnUtc = await objectCacheService.GetLastModifiedDateAsync(objectCacheAttribute.ObjectType).ConfigureAwait(false);
                            }
                            else
                            {
                                // parameter specified - check route data
                                if (context.GetRouteData().Values.Keys.Contains(objectCacheAttribute.ObjectIdParameterName))
                                {
                                    // get the id parameter from string
                                    if (int.TryParse(context.GetRouteData().Values[objectCacheAttribute.ObjectIdParameterName]?.ToString(), out int id))
                                    {
                                        // only positive ids are looked up - anything else goes through to the endpoint
                                        if (id > 0)
                                        {
                                            lastModifiedOnUtc = await objectCacheService.GetLastModifiedDateAsync(objectCacheAttribute.ObjectType, id).ConfigureAwait(false);
                                        }
                                        else
                                        {
                                            invokeNext = true;
                                        }
                                    }
                                    else
                                    {
                                        // A route value that is present but not an integer throws.
                                        // It does not skip the cache.
                                        throw new ArgumentException($"Route parameter {objectCacheAttribute.ObjectIdParameterName} is not an integer");
                                    }
                                }
                                else
                                {
                                    throw new ArgumentException($"Route parameter {objectCacheAttribute.ObjectIdParameterName} is not in route");
                                }
                            }

                            if (lastModifiedOnUtc != null)
                            {
                                // must be at least one second, to ensure milliseconds are not in final value (we don't keep them in database table)
                                if (lastModifiedOnUtc.Value.Millisecond > 0)
                                {
                                    lastModifiedOnUtc = lastModifiedOnUtc.Value.AddMilliseconds(-lastModifiedOnUtc.Value.Millisecond);
                                }
                                // If no timestamp is found, serverContentModified stays at UtcNow.
                                // That value will not match the client's time, so the endpoint
                                // runs.
                                serverContentModified = lastModifiedOnUtc.Value;
                            }
                        }
                    }
                    else
                    {
                        invokeNext = true;
                    }

                    // Last-Modified is set even when the endpoint runs afterwards. The client
                    // sends it back on its next request.
                    context.Response.Headers.LastModified = new StringValues(serverContentModified.ToString(CultureInfo.InvariantCulture));
                }
            }

            if (!invokeNext)
            {
                // here we're assuming that all endpoints with attributes use databse data. No web only objects are likely to be cached

                // always check for supervisor role
                int? databaseIdToCheck = 0;

                // see if our path contains a database id (which it will for most middleware hit endpoints)
                if (context.GetRouteData().Values.Keys.Contains("databaseId"))
                {
                    // try and get an integer value
                    int.TryParse(context.GetRouteData().Values["databaseId"]?.ToString(), out int x);
                    databaseIdToCheck = x;
                }

                var roleChecker = context.RequestServices.GetService<IRoleChecker>();
                var principalityFactory = context.RequestServices.GetService<IUserPrincipalityFactory>();

                // only a user with the SUPERVISOR role for the database (if passed in) gets a not modified response
                // when the client timestamp matches the server timestamp
                if (roleChecker != null && principalityFactory != null && clientContentTimestamp.ToUniversalTime() == serverContentModified.ToUniversalTime() && roleChecker.HasSupervisor(principalityFactory.GetPrincipalities(), databaseIdToCheck))
                {
                    context.Response.StatusCode = StatusCodes.Status304NotModified;
                }
                else
                {
                    // if timestamp from client doesn't match the timestamp from server, or the user is not a supervisor,
                    // invokeNext to get newer content from database and generate new response
                    invokeNext = true;
                }
            }

            if (invokeNext)
            {
                // after this next call, request/response is returned to the previous layers and we can send the response to browser
                await _next.Invoke(context).ConfigureAwait(false);
            }
        }

        private Controllers.Attributes.ObjectCacheAttribute EndpointHasObjectCache(Endpoint endpoint)
        {
            // Only an exact type match counts, so a subclass of ObjectCacheAttribute is not
            // detected.
            return (Controllers.Attributes.ObjectCacheAttribute)endpoint?.Metadata.FirstOrDefault(x => x.GetType() == typeof(Controllers.Attributes.ObjectCacheAttribute));
        }
    }
}
