using RENBEBEX.PrinoNex.Models.Api.DTOs;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Services.Interface {
	/// <summary>
	/// Offers password requirements both as model objects and as one serialised string.
	/// </summary>
	public interface IAuthenticationHelperService {
        IEnumerable<PasswordRequirementsModel> GeneratePasswordRequirementsList();
        string GenerateSerialisedPasswordRequirementsList();
    }
}
