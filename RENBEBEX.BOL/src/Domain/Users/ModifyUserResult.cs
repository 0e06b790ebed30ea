/*
 * The outcome of a user change. Only the second constructor sets Error; otherwise Error stays
 * null.
 */
namespace RENBEBEX.BOL.Domain.Users
{
    public class ModifyUserResult
    {
        public ModifyUserResult(bool success)
        {
            Success = success;
        }

        public ModifyUserResult(bool success, string error)
        {
            Success = success;
            Error = error;
        }

        public bool Success { get; set; }

        public string? Error { get; set; }
    }
}
