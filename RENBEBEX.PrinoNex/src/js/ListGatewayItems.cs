namespace RENBEBEX.PrinoNex.js
{
    using System;
    using System.Globalization;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Script.Serialization;
    using System.Web.UI;
    using RENBEBEX.PrinoNex.AppCode;

    /// <summary>
    ///     A Forward thinking Gateway Javascript/JQuery Data Model
    /// </summary>
    /// <remarks>
    ///     Attempts to build and parse a light weight easily interpretable JSON data model to enable easy
    ///     sharing and use of gateway users and related information for DropDownLists and other such control
    ///     items.
    /// </remarks>
    public class ListGatewayItems : IHttpHandler
    {
        /// <summary>
        ///     Processes the HTTP request and provides the JSON model as necessary.
        /// </summary>
        /// <param name="context">The context to use for all processing.</param>
        [OutputCache(Location = OutputCacheLocation.None, NoStore = true)]
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/javascript";
            // Unauthenticated callers get an empty body with the script content type rather than
            // an error status.
            if (!HttpContext.Current.User.Identity.IsAuthenticated)
            {
                return;
            }

            // An absent lang is passed on as an empty string rather than null.
            string lang = context.Request.QueryString["lang"] ?? "";
            string action = context.Request.QueryString["type"] ?? "";
            object info;
            // The type value is matched case-insensitively; an absent type becomes empty and falls
            // to the default, which throws.
            switch (action.ToUpperInvariant())
            {
                case "DATABASES":
                    info = MPGatewayListings.Databases(lang);
                    break;
                case "USERS":
                    info = MPGatewayListings.Users(lang);
                    break;
                case "USERSINCLUDINGDESKTOP":
                    info = MPGatewayListings.UsersIncludingDesktop(lang);
                    break;
                case "USERGROUPS":
                    info = MPGatewayListings.UserGroups(lang);
                    break;
                case "ROLES":
                    info = MPGatewayListings.Roles(lang);
                    break;
                case "USERGROUP":
                    // A missing id converts to zero; a non-numeric id throws FormatException, and
                    // values outside the Int32 range throw OverflowException.
                    int id = Convert.ToInt32(context.Request.QueryString["id"], CultureInfo.InvariantCulture);
                    info = MPGatewayListings.UserGroup(lang, id);
                    break;
                default:
                    throw new Exception("Not Supported");
            }

            JavaScriptSerializer serializer = new JavaScriptSerializer();
            context.Response.Write(serializer.Serialize(info));
        }

        /// <summary>
        ///     Determines whether the <see cref="IHttpHandler" /> instance is reusable.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                // A new handler instance is created for every request.
                return false;
            }
        }
    }
}
