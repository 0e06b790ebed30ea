/*
 * Describes a user's configuration: an optional UserId, the user name, IsWinAuth and IsSSO flags,
 * and the user's roles, user groups, packages and features. Roles, packages and features use
 * DisabledKeyValuePair, while user groups use a plain KeyValuePair.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain;

namespace RENBEBEX.PrinoNex.Models.Responses.Users
{
    public class UserConfigurationResponse
    {
        public Guid? UserId
        {
            get;
            set;
        }

        public string UserName
        {
            get;
            set;
        }

        public bool IsWinAuth
        {
            get;
            set;
        }

        public bool IsSSO
        {
            get;
            set;
        }

        /// <summary>
        /// These collections are settable, unlike most in these responses, so a caller can assign
        /// null; the initializers only supply an empty default.
        /// </summary>
        public IEnumerable<DisabledKeyValuePair<Guid, string>> Roles { get; set; } = new List<DisabledKeyValuePair<Guid, string>>();
        public IEnumerable<KeyValuePair<int, string>> UserGroups { get; set; } = new List<KeyValuePair<int, string>>();
        public IEnumerable<DisabledKeyValuePair<int, string>> Packages { get; set; } = new List<DisabledKeyValuePair<int, string>>();
        public IEnumerable<DisabledKeyValuePair<int, string>> Features { get; set; } = new List<DisabledKeyValuePair<int, string>>();
    }
}
