/*
 * Carries a nullable Guid, gUniqueID, which stays null until set.
 */
namespace RENBEBEX.DAL.Results.Users;

public class CreateUserSessionResult
{
    public Guid? gUniqueID { get; set; }
}
