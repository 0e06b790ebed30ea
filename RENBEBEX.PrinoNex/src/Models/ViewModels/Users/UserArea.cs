/*
 * User edit model. The constructor starts all four select lists empty, so views can enumerate them
 * before any are filled.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Users;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.Hosting;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Users
{
    public class UserArea
    {
        public UserArea()
        {
            Roles = new List<SelectListItem>();
            UserGroups = new List<SelectListItem>();
            Packages = new List<SelectListItem>();
            Features = new List<SelectListItem>();
        }

        /// <summary>
        /// Nullable, so the model can be built without a user id.
        /// </summary>
        public Guid? UserId { get; set; }

        public string UserName { get; set; }

        /// <summary>
        /// Windows authentication and SSO are separate flags, and nothing here stops both from
        /// being true.
        /// </summary>
        public bool IsWinAuth { get; set; }

        public bool IsSSO { get; set; }

        public IEnumerable<SelectListItem> Roles { get; set; }

        public IEnumerable<SelectListItem> UserGroups { get; set; }

        public IEnumerable<SelectListItem> Packages { get; set; }

        public IEnumerable<SelectListItem> Features { get; set; }
    }
}
