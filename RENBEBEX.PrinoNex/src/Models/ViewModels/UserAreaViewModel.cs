/*
 * Carries user-area state: the username and id, authentication and display flags, a database
 * select model, and a SelectList of languages.
 */
using Microsoft.AspNetCore.Mvc.Rendering;

namespace RENBEBEX.PrinoNex.Models.ViewModels
{
    public class UserAreaViewModel
    {
        public string Username { get; set; }
        /// <summary>
        /// An int here, unlike the Guid UserId in UserArea.
        /// </summary>
        public int UserId { get; set; }
        public bool IsAuthenticated { get; set; }
        public bool LnkSignOutLinkVisible { get; set; }
        public DatabaseSelectViewModel DatabaseSelect { get; set; }
        public bool WrongVersionBanner { get; set; }
        public bool MpFieldAvailable { get; set; }
        public bool SearchAvailable { get; set; }

        public SelectList Languages { get; set; }
    }
}
