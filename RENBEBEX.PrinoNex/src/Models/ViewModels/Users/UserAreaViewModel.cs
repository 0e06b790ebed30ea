/*
 * Holds state for the user area: id, name, authentication state and feature flags, the database
 * selector and language options. Defaults give Username, DatabaseSelect and Languages non-null
 * values on a new instance, and Languages starts as an empty SelectList.
 */
using RENBEBEX.PrinoNex.Models.ViewModels.Databases;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Linq;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Users
{
    public class UserAreaViewModel
    {
        public int UserId { get; set; }
        public bool IsAuthenticated { get; set; }
        public string Username { get; set; } = string.Empty;
        public bool LnkSignOutLinkVisible { get; set; }

        public bool WrongVersionBanner { get; set; }
        public bool MpFieldAvailable { get; set; }
        public bool SearchAvailable { get; set; }
        public bool HasProfile { get; set; }
        public bool CanImpersonate { get; set; }

        public DatabaseSelectViewModel DatabaseSelect { get; set; } = new DatabaseSelectViewModel();

        public SelectList Languages { get; set; } = new SelectList(Enumerable.Empty<string>());
    }
}
