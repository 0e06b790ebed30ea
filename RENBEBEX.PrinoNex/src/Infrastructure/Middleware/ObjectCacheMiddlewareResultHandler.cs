/*
 * Answers conditional requests with 304 Not Modified for endpoints carrying ObjectCacheAttribute.
 * It works out a last-modified time for the endpoint's data, sends it as Last-Modified, and
 * compares it with the client's If-Modified-Since. The invokeNext flag starts true, is cleared
 * once the attribute is found, and is set back whenever a 304 cannot be given; the rest of the
 * pipeline runs only when it ends true. A 304 also needs HasSupervisor to return true for the
 * caller at the route's databaseId.
 */
#nullable enable
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.UserGroups;
using RENBEBEX.BOL.Interfaces.Services.Security;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.Extensions.Primitives;
using System.Globalization;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Infrastructure.Middleware
{
    public class ObjectCacheMiddlewareResultHandler
    {
        private readonly RequestDelegate _next;

        public ObjectCacheMiddlewareResultHandler(RequestDelegate next)
        {
            _next = next;
        }

        public async Task Invoke(HttpContext context)
        {
            bool invokeNext = true;

            Endpoint? endpoint = context.GetEndpoint();

            string clientContentTimestamp = string.Empty;
            string serverContentModified = string.Empty;

            if (endpoint != null)
            {
                ObjectCacheAttribute? cacheAttribute = EndpointHasObjectCache(endpoint);

                if (cacheAttribute is not null)
                {
                    invokeNext = false;
                    IObjectRepository? objectRepository = context.RequestServices.GetService<IObjectRepository>();
                    IUserGroupRepository? userGroupRepository = context.RequestServices.GetService<IUserGroupRepository>();

                    if (objectRepository != null && userGroupRepository != null)
                    {
                        DateTime? lastModified = null;

                        // With no id parameter, the time covers the whole object type and the user
                        // groups, taking the later of the two. For example, data changed at 10:00
                        // and groups at 11:00 gives 11:00; if the data has no date, the group date
                        // is used.
                        if (string.IsNullOrEmpty(cacheAttribute.ObjectIdParameterName))
                        {
                            DateTime? dataLastModified = await objectRepository.GetLastModifiedDateAsync(cacheAttribute.ObjectType).ConfigureAwait(false);
                            DateTime groupLastUpdated = await userGroupRepository.GetLastUpdatedDateAsync().ConfigureAwait(false);

                            lastModified = ((dataLastModified.HasValue && (dataLastModified.Value > groupLastUpdated))
                                ? dataLastModified : groupLastUpdated);
                        }
                        else if (context.GetRouteData().Values.Keys.Contains(cacheAttribute.ObjectIdParameterName))
                        {
                            // A route value that is not an integer throws instead of skipping the
                            // cache, while an id of zero or below just lets the request through.
                            if (int.TryParse(context.GetRouteData().Values[cacheAttribute.ObjectIdParameterName]?.ToString(), out int objectId))
                            {
                                if (objectId > 0)
                                {
                                    DateTime? dataLastModified = await objectRepository.GetLastModifiedDateAsync(
                                        cacheAttribute.ObjectType, objectId).ConfigureAwait(false);

                                    // May stay null when the repository has no date for the
                                    // object; then no Last-Modified header is sent and no 304 can
                                    // follow.
                                    lastModified = dataLastModified;
                                }
                                else
                                {
                                    invokeNext = true;
                                }
                            }
                            else
                            {
                                throw new ArgumentException($"Route parameter {cacheAttribute.ObjectIdParameterName} is not an integer");
                            }
                        }
                        else
                        {
                            throw new ArgumentException($"Route parameter {cacheAttribute.ObjectIdParameterName} is not in route");
                        }

                        if (lastModified.HasValue)
                        {
                            if (lastModified.Value.Millisecond > 0)
                            {
                                // Drops the fractional second, so 12:30:05.250 becomes 12:30:05,
                                // matching the whole-second precision of the header.
                                lastModified = lastModified.Value.AddMilliseconds(-lastModified.Value.Millisecond);
                            }

                            // The "r" format gives the RFC 1123 GMT form used by HTTP date
                            // headers, and the same string is kept for the exact comparison below.
                            serverContentModified = lastModified.Value.ToUniversalTime().ToString("r",
                                CultureInfo.InvariantCulture);

                            context.Response.Headers.LastModified = new StringValues(serverContentModified);
                        }
                    }

                    // Without an If-Modified-Since header there is nothing to compare, so the
                    // request goes on.
                    if (!string.IsNullOrEmpty(context.Request.Headers.IfModifiedSince))
                    {
                        string? clientContentModified = context.Request.Headers.IfModifiedSince.First();

                        if (clientContentModified != null)
                        {
                            clientContentTimestamp = clientContentModified;
                        }
                    }
                    else
                    {
                        invokeNext = true;
                    }
                }
            }

            if (!invokeNext)
            {
                int databaseId = 0;

                if (context.GetRouteData().Values.Keys.Contains("databaseId"))
                {
                    // A missing or non-numeric databaseId leaves 0, and the supervisor check is
                    // made against that value.
                    int.TryParse(context.GetRouteData().Values["databaseId"]?.ToString(), out databaseId);
                }

                IRoleChecker? roleChecker = context.RequestServices.GetService<IRoleChecker>();
                IUserPrincipalityFactory? userPrincipalityFactory = context.RequestServices.GetService<IUserPrincipalityFactory>();

                // The dates are compared as exact strings, so a client value that differs only in
                // format, or is later than the server time, still gets the full response.
                if ((roleChecker != null) && (userPrincipalityFactory != null) && (!string.IsNullOrEmpty(clientContentTimestamp))
                    && (!string.IsNullOrEmpty(serverContentModified)) && (clientContentTimestamp == serverContentModified)
                    && (roleChecker.HasSupervisor(userPrincipalityFactory.GetPrincipalities(), databaseId)))
                {
                    // Setting 304 without calling the next middleware ends the request with no
                    // body.
                    context.Response.StatusCode = StatusCodes.Status304NotModified;
                }
                else
                {
                    invokeNext = true;
                }
            }

            if (invokeNext)
            {
                await _next(context).ConfigureAwait(false);
            }
        }

        private ObjectCacheAttribute? EndpointHasObjectCache(Endpoint endpoint)
        {
            // Takes the first metadata item whose exact type is ObjectCacheAttribute; derived
            // attribute types are not matched.
            return (ObjectCacheAttribute?)endpoint.Metadata.FirstOrDefault(x => x.GetType() == typeof(ObjectCacheAttribute));
        }
    }
}
