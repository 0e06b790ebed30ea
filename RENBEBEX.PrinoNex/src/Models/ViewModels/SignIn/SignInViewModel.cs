/*
 * Backs the sign-in form: a logo image, debug and SSO flags, language choices, username and
 * password, a FieldActivated flag and the product version.
 */
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Translations;
using RENBEBEX.PrinoNex.App_GlobalResources;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

#nullable enable

namespace RENBEBEX.PrinoNex.Models.ViewModels.SignIn
{
    public class SignInViewModel
    {
        public string? LogoEmbeddedImage { get; set; }

        public bool IsDebug { get; set; }

        public string? SelectedLanguage { get; set; }

        /// <summary>
        /// Both the sequence and each of its items may be null.
        /// </summary>
        public IEnumerable<Language?>? Languages { get; set; }

        /// <summary>
        /// The Required messages are looked up by key in the localised String resource class, so
        /// the error text follows the resource culture.
        /// </summary>
        [Required(ErrorMessageResourceName = nameof(App_GlobalResources.String.UsernameIsRequired), ErrorMessageResourceType = typeof(App_GlobalResources.String))]
        public string? Username { get; set; }

        [Required(ErrorMessageResourceName = nameof(App_GlobalResources.String.PasswordIsRequired), ErrorMessageResourceType = typeof(App_GlobalResources.String))]
        public string? Password { get; set; }

        public bool FieldActivated { get; set; } = false;

        public VersionNumber? ProductVersion { get; set; }

        public bool IsSSOEnabled { get; set; }
    }
}
