/*
 * Backs a desktop sign-in form: database and language choices, a destination, an optional
 * selection id, the web version and the user's credentials.
 */
using RENBEBEX.BOL.Domain.Enums;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Translations;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.PrinoNex.Models.ViewModels
{
    public class DesktopSigninViewModel
    {
        /// <summary>
        /// Starts Databases as an empty list, so a view can enumerate it before it is filled.
        /// </summary>
        public DesktopSigninViewModel()
        {
            Databases = new List<SelectListItem>();
        }

        public IEnumerable<SelectListItem> Databases { get; set; }

        [Required]
        public int DatabaseSelected { get; set; }

        /// <summary>
        /// Nullable, so an unposted value stays null and fails the Required check instead of taking
        /// the enum's default.
        /// </summary>
        [Required]
        public DesktopSigninDestination? Destination { get; set; }

        public IEnumerable<Language> Languages { get; set; }
        public string LanguageSelected { get; set; }

        public int? SelectionId { get; set; }

        public VersionNumber WebVersion { get; set; }

        #region login fields

        [Required]
        public string UserName { get; set; }

        [Required]
        public string Password { get; set; }

        #endregion login fields
    }
}
