/*
 * Declares password requirement generation, both as a list of models and as one serialised string.
 */
using RENBEBEX.PrinoNex.Models.Api.DTOs;
using RENBEBEX.PrinoNex.Models.Responses.Security;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Services.Interfaces
{
    public interface IAuthenticationHelperService
    {
        IEnumerable<PasswordRequirementsModel> GeneratePasswordRequirementsList();
        string GenerateSerialisedPasswordRequirementsList();
    }
}
