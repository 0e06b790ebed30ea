/*
 * Declares building password requirement models, returned either as an enumerable of models or as
 * one serialised string.
 */
using RENBEBEX.PrinoNex.Models.Api.DTOs;
using RENBEBEX.PrinoNex.Models.Responses.Security;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Services.Interface {
	public interface IAuthenticationHelperService {
        IEnumerable<PasswordRequirementsModel> GeneratePasswordRequirementsList();
        string GenerateSerialisedPasswordRequirementsList();
    }
}
