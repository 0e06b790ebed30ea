/*
 * Carries a password change form: requirement text, the current, new and confirmation passwords,
 * and a success flag with a message for the result.
 */
namespace RENBEBEX.PrinoNex.Models.Profile
{
    public class ChangePasswordViewModel
    {
        public string PasswordRequirements { get; set; }

        public string NewPassword { get; set; }
        public string CurrentPassword { get; set; }
        public string ConfirmPassword { get; set; }

        public bool Success { get; set; }

        public string Message { get; set; }
    }
}
