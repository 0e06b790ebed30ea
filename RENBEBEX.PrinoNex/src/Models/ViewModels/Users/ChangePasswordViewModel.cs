/*
 * Carries the current, new and confirmation passwords in, and a success flag and message back out,
 * alongside the requirements text.
 */
namespace RENBEBEX.PrinoNex.Models.ViewModels.Users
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
