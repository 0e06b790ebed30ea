/*
 * Holds a user's optional id and name, authentication mode flags, and select lists of roles, user
 * groups, packages and features.
 */
using Microsoft.AspNetCore.Mvc.Rendering;
using System;
using System.Collections.Generic;


namespace RENBEBEX.PrinoNex.Models.ViewModels
{
    public class UserArea
    {
        /// <summary>
        /// Starts all four lists empty, so a new instance can be rendered before any list is
        /// loaded.
        /// </summary>
        public UserArea()
        {
            Roles = new List<SelectListItem>();
            UserGroups = new List<SelectListItem>();
            Packages = new List<SelectListItem>();
            Features = new List<SelectListItem>();
        }
        public Guid? UserId { get; set; }
        public string UserName { get; set; }
        public bool IsWinAuth { get; set; }
        public bool IsSSO { get; set; }

        public IEnumerable<SelectListItem> Roles { get; set; }
        public IEnumerable<SelectListItem> UserGroups { get; set; }
        public IEnumerable<SelectListItem> Packages { get; set; }
        public IEnumerable<SelectListItem> Features { get; set; }
    }
}
