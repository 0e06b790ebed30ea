/*
 * Four independent boolean flags covering a user's sign-in kind, lock state, active state and
 * last-admin state.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Users
{
    public class UsersStateDetailsResponse
    {
        public bool IsWinAuthUser { get; set; }

        public bool IsLocked { get; set; }

        public bool IsActive { get; set; }

        public bool IsLastAdmin { get; set; }
    }
}
