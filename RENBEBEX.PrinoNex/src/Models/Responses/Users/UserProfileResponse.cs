/*
 * Holds a user's profile. All four strings are required, so every object initializer must set
 * them, while HomePage and GroupSaveBehaviour default to their enums' zero values.
 */
using RENBEBEX.BOL.Domain.Enums.Options;
using RENBEBEX.BOL.Domain.Enums.Users;

namespace RENBEBEX.PrinoNex.Models.Responses.Users;

public class UserProfileResponse
{
    public required string UserName { get; set; }

    public required string FirstName { get; set; }

    public required string Surname { get; set; }

    public required string Email { get; set; }

    public HomePage HomePage { get; set; }

    public GroupSaveBehaviourType GroupSaveBehaviour { get; set; }
}
