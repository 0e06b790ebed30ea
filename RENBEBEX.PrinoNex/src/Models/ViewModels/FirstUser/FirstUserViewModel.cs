/*
 * Backs a first-user setup form: authentication mode and debug flags, the version, language
 * choices, the new account's names, password, confirmation and email, a company code, a feature
 * key with its show flag, and password requirement text. Every member except the four flags is
 * nullable, so each of them may be unset.
 */
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Translations;
using System.Collections.Generic;

#nullable enable

namespace RENBEBEX.PrinoNex.Models.ViewModels.FirstUser
{
    public class FirstUserViewModel
    {
        public bool IsWindowsAuthentication { get; set; }

        public VersionNumber? VersionNumber { get; set; }

        public string? SelectedLanguage { get; set; }

        public IEnumerable<Language>? Languages { get; set; }

        public bool IsDebug { get; set; }

        public bool IsSSO { get; set; }

        public string? Username { get; set; }

        public string? Forename { get; set; }

        public string? Surname { get; set; }

        public string? Password { get; set; }

        public string? PasswordConfirmation { get; set; }

        public string? Email { get; set; }

        public string? CompanyCode { get; set; }

        public string? FeatureKey { get; set; }

        public bool ShowFeatureKey { get; set; }

        public string? PasswordRequirements { get; set; }
    }
}
