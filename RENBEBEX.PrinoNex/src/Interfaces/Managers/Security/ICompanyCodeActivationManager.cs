/*
 * Asynchronously reads the company code, and activates a username against a company code.
 */
using RENBEBEX.BOL.Domain.Security;

namespace RENBEBEX.PrinoNex.Interfaces.Managers.Security
{
	public interface ICompanyCodeActivationManager
	{
        Task<string> GetCompanyCodeAsync();
        Task<ActivationResult> ActivateAsync(string username, string companyCode);
	}
}
