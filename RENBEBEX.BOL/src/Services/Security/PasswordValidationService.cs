/*
 * Checks a password against the length and character-class policy read from app settings on each
 * call, returning false at the first rule it fails.
 */
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Services.Security;
using System.Text.RegularExpressions;

namespace RENBEBEX.BOL.Services.Security
{
    public class PasswordValidationService : IPasswordValidationService
    {
        private readonly IAppSettings _appSettings;

        public PasswordValidationService(IAppSettings appSettings)
        {
            _appSettings = appSettings;
        }

        public bool IsValidPassword(string password)
        {
            // A null password throws here rather than returning false.
            int len = password.Length;
            int min_len = _appSettings.PasswordPolicyMinimumLength;
            bool require_number = _appSettings.PasswordPolicyRequireNumeric;
            bool require_caps = _appSettings.PasswordPolicyRequireCapital;
            bool require_special = _appSettings.PasswordPolicyRequireSpecial;
            bool require_lower = _appSettings.PasswordPolicyRequireLowercase;

            // The effective minimum is the larger of the configured length and 6, so a setting of
            // 4 still rejects a 5-character password.
            if (len < min_len || len < 6)
                return false;

            if (require_caps && !Regex.IsMatch(password,@"[A-Z]"))
                return false;

            if (require_lower && !Regex.IsMatch(password,@"[a-z]"))
                return false;

            if (require_number && !Regex.IsMatch(password, @"\d"))
                return false;

            // Counts as special any character that is not a letter, digit, underscore or
            // whitespace, so "_" alone does not meet this rule but "!" does.
            if (require_special && !Regex.IsMatch(password, @"[^\w\d\s]"))
                return false;

            return true;
        }
    }
}
