/*
 * Produces password requirements both as a list of models and as one serialised string.
 */
using RENBEBEX.PrinoNex.Models.Responses.Security;

namespace RENBEBEX.PrinoNex.Interfaces.Services.Security;

public interface IAuthenticationHelperService
{
    IEnumerable<PasswordRequirementsModel> GeneratePasswordRequirementsList();
    string GenerateSerialisedPasswordRequirementsList();
}
