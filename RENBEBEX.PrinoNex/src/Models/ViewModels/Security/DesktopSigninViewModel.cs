/*
 * Sign-in form model. The constructor starts Databases empty, so a view can list it before any
 * databases are loaded. Required attributes mark the fields that model validation checks.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using RENBEBEX.BOL.Domain.Enums.Passthrough;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Translations;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Security
{
    public class DesktopSigninViewModel
    {
        public DesktopSigninViewModel()
        {
            Databases = new List<SelectListItem>();
        }

        public IEnumerable<SelectListItem> Databases { get; set; }

        [Required]
        public int DatabaseSelected { get; set; }

        /// <summary>
        /// Nullable so that Required fails when no destination is posted, instead of accepting the
        /// enum's default value.
        /// </summary>
        [Required]
        public DesktopSigninDestination? Destination { get; set; }

        public IEnumerable<Language> Languages { get; set; }

        public string LanguageSelected { get; set; }

        public int? SelectionId { get; set; }

        public VersionNumber WebVersion { get; set; }

        [Required]
        public string UserName { get; set; }

        [Required]
        public string Password { get; set; }
    }
}
