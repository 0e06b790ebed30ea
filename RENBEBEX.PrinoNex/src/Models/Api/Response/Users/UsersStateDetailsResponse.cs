/*
 * Four state flags for a user, each false unless set.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Users
{
    public class UsersStateDetailsResponse
    {
        public bool IsWinAuthUser { get; set; }
        public bool IsLocked { get; set; }
        public bool IsActive { get; set; }
        public bool IsLastAdmin { get; set; }
    }
}
