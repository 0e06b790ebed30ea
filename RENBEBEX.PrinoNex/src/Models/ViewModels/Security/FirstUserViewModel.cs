/*
 * Holds the input for creating a user: username, forename, surname, email, password with
 * confirmation, company code and an optional feature key. It also carries page context such as the
 * authentication mode, SSO and debug flags, product version, language choices and a password
 * requirements text. No validation attributes are applied here.
 */
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Translations;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Security
{
    public class FirstUserViewModel
    {
        public bool IsWindowsAuthentication { get; set; }

        public VersionNumber VersionNumber { get; set; }

        public string SelectedLanguage { get; set; }

        public IEnumerable<Language> Languages { get; set; }

        public bool IsDebug { get; set; }

        public bool IsSSO { get; set; }

        public string Username { get; set; }
        public string Forename { get; set; }

        public string Surname { get; set; }

        public string Password { get; set; }

        public string PasswordConfirmation { get; set; }

        public string Email { get; set; }

        public string CompanyCode { get; set; }

        public string FeatureKey { get; set; }

        public bool ShowFeatureKey { get; set; }

        public string PasswordRequirements { get; set; }
    }
}
