/*
 * Produces the password rules shown to users from the password policy in the application settings;
 * each rule pairs a regular expression with translated text. GeneratePasswordRequirementsList
 * builds the list in a fixed order: a header with an empty rule, then the length rule, then the
 * numeric, capital, lowercase and special-character rules, each only where the policy turns it on.
 * GenerateSerialisedPasswordRequirementsList returns that same list as JSON.
 */
using RENBEBEX.BOL.Domain.Infrastructure.SystemConfiguration;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.PrinoNex.Models.Api.DTOs;
using RENBEBEX.PrinoNex.Models.Responses.Security;
using RENBEBEX.PrinoNex.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;

namespace RENBEBEX.PrinoNex.Services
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
            var passwordRequirements = GeneratePasswordRequirementsList();

            return JsonSerializer.Serialize(passwordRequirements);
        }

        public IEnumerable<PasswordRequirementsModel> GeneratePasswordRequirementsList()
        {
            var result = new List<PasswordRequirementsModel>();

            int minPasswordLength = _appSettings.PasswordPolicyMinimumLength;
            // A configured minimum below 6 is raised to 6, so a setting of 4 yields the rule
            // ^.{6,}$ while a setting of 10 yields ^.{10,}$.
            if (minPasswordLength < 6)
                minPasswordLength = 6;

            //Add the header to the list
            result.Add(new PasswordRequirementsModel() { Rule = String.Empty, Text = _translationService.GetTranslation("PasswordRequirementsHeader") });
            // The PasswordRequirementsLength translation is used as a format string, so its {0}
            // placeholder receives the same length that appears in the rule.
            result.Add(new PasswordRequirementsModel() { Rule = "^.{" + minPasswordLength + ",}$", Text = string.Format(CultureInfo.InvariantCulture, _translationService.GetTranslation("PasswordRequirementsLength"), minPasswordLength) });

            if (_appSettings.PasswordPolicyRequireNumeric)
                result.Add(new PasswordRequirementsModel() { Rule = "[0-9]", Text = _translationService.GetTranslation("PasswordRequirementsNumbers") });

            if (_appSettings.PasswordPolicyRequireCapital)
                result.Add(new PasswordRequirementsModel() { Rule = "[A-Z]", Text = _translationService.GetTranslation("PasswordRequirementsCaps") });

            if (_appSettings.PasswordPolicyRequireLowercase)
                result.Add(new PasswordRequirementsModel() { Rule = "[a-z]", Text = _translationService.GetTranslation("PasswordRequirementsLowercase") });

            // The rule matches when the text contains any one character from the bracketed set.
            if (_appSettings.PasswordPolicyRequireSpecial)
                result.Add(new PasswordRequirementsModel() { Rule = "[$@$!%*?&#+=~].*?", Text = _translationService.GetTranslation("PasswordRequirementsSpecial") });

            return result;
        }
    }
}
