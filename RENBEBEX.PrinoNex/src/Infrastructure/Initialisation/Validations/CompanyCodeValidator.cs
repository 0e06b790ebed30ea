using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using RENBEBEX.BOL.Services.Infrastructure;

namespace RENBEBEX.PrinoNex.Infrastructure.Initialisation.Validations;
/// <summary>
/// This class is responsible for validating the company code.
/// </summary>
public sealed class CompanyCodeValidator
{
	/// <summary>
	/// Represents the system user.
	/// </summary>
	private const string _systemUser = "System Check";


	private CompanyCodeValidator()
	{
	}

	/// <summary>
	/// Validates the company code.
	/// </summary>
	public static void Run()
	{
		// Runs synchronously by blocking on the async call. Unlike the migrations, failures are
		// not caught, so an activation error propagates to the caller.
		ICompanyCodeActivationManager companyCodeActivationManager = ServiceLocator.Current.Create<ICompanyCodeActivationManager>();
		// Activation is recorded under the fixed system user name with an empty second argument.
		companyCodeActivationManager.ActivateAsync(_systemUser, string.Empty).GetAwaiter().GetResult();
	}

}
