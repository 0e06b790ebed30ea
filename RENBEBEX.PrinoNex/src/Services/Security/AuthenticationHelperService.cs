/*
 * Builds the password rules shown to users from the application's password policy settings, each
 * rule pairing a regular expression with translated text. The length rule is always present.
 * Digit, capital, lowercase and special-character rules follow in that order, each only when its
 * setting is on. The serialising method returns the same list as compact JSON.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Interfaces.Services.Security;
using RENBEBEX.PrinoNex.Models.Responses.Security;

namespace RENBEBEX.PrinoNex.Services.Security
{
    public class AuthenticationHelperService : IAuthenticationHelperService
    {
        private readonly ITranslationService _translationService;
        private readonly IAppSettings _appSettings;

        public AuthenticationHelperService(ITranslationService translationService, IAppSettings appSettings)
        {
            _translationService = translationService;
            _appSettings = appSettings;
        }

        public string GenerateSerialisedPasswordRequirementsList()
        {
            IEnumerable<PasswordRequirementsModel> requirements = GeneratePasswordRequirementsList();
            return JsonSerializer.Serialize(requirements, new JsonSerializerOptions { WriteIndented = false });
        }

        public IEnumerable<PasswordRequirementsModel> GeneratePasswordRequirementsList()
        {
            List<PasswordRequirementsModel> source = new List<PasswordRequirementsModel>();
            int passwordLength = _appSettings.PasswordPolicyMinimumLength;
            // Settings below 6 are raised to 6, so a configured minimum of 4 produces a rule
            // requiring 6 characters.
            if (passwordLength < 6)
            {
                passwordLength = 6;
            }

            // With a length of 8 the rule is ^.{8,}$, matching any string of at least eight
            // characters. The translated text receives the number through string.Format, so it
            // needs a {0} placeholder to show it.
            source.Add(new PasswordRequirementsModel
            {
                Rule = "^.{" + passwordLength + ",}$",
                Text = string.Format(CultureInfo.InvariantCulture, _translationService.GetTranslation("PasswordRequirementsLength"), passwordLength)
            });
            // The character-class rules are unanchored, so each one passes when at least one
            // matching character appears anywhere in the password.
            if (_appSettings.PasswordPolicyRequireNumeric)
            {
                source.Add(new PasswordRequirementsModel
                {
                    Rule = "[0-9]",
                    Text = _translationService.GetTranslation("PasswordRequirementsNumbers")
                });
            }

            if (_appSettings.PasswordPolicyRequireCapital)
            {
                source.Add(new PasswordRequirementsModel
                {
                    Rule = "[A-Z]",
                    Text = _translationService.GetTranslation("PasswordRequirementsCaps")
                });
            }

            if (_appSettings.PasswordPolicyRequireLowercase)
            {
                source.Add(new PasswordRequirementsModel
                {
                    Rule = "[a-z]",
                    Text = _translationService.GetTranslation("PasswordRequirementsLowercase")
                });
            }

            if (_appSettings.PasswordPolicyRequireSpecial)
            {
                source.Add(new PasswordRequirementsModel
                {
                    Rule = "[$@$!%*?&#+=~].*?",
                    Text = _translationService.GetTranslation("PasswordRequirementsSpecial")
                });
            }

            return source;
        }
    }
}
