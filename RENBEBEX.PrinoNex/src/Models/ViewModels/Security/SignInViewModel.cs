/*
 * Holds sign-in form input together with page context: logo image, language choices, product
 * version and flags for debug, SSO, multiple sign-ins and an XSRF error notice.
 */
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Translations;
using RENBEBEX.PrinoNex.App_GlobalResources;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Security
{
    public class SignInViewModel
    {
        public string LogoEmbeddedImage { get; set; }

        public bool IsDebug { get; set; }

        public string SelectedLanguage { get; set; }

        public IEnumerable<Language> Languages { get; set; }

        /// <summary>
        /// Required makes model validation fail when Username or Password is missing or empty. The
        /// message comes from the app's String resources under the named key.
        /// </summary>
        [Required(ErrorMessageResourceName = "UsernameIsRequired", ErrorMessageResourceType = typeof(App_GlobalResources.String))]
        public string Username { get; set; }

        [Required(ErrorMessageResourceName = "PasswordIsRequired", ErrorMessageResourceType = typeof(App_GlobalResources.String))]
        public string Password { get; set; }

        public bool FieldActivated { get; set; }

        public VersionNumber ProductVersion { get; set; }

        public bool IsSSOEnabled { get; set; }

        public bool ShowMultipleSignIns { get; set; }
        
        public bool ShowXsrfError { get; set; }
    }
}
