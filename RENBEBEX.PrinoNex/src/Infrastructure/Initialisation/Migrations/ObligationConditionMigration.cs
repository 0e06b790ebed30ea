using RENBEBEX.PrinoNex.Managers.Obligations;
using RENBEBEX.BOL.Services.Infrastructure;
using ElmahCore;

namespace RENBEBEX.PrinoNex.Infrastructure.Initialisation.Migrations;

/// <summary>
/// Handles migration of obligation condition UDF names for selective update scenarios
/// </summary>
public sealed class ObligationConditionMigration
{
	private ObligationConditionMigration()
	{
	}

	/// <summary>
	/// Executes the migration of obligation condition UDF names
	/// </summary>
	public static void Run()
	{
		// Errors are raised to Elmah and not rethrown, so a failed rename does not halt the
		// caller.
		try
		{
			ObligationConditionUDFNameMigrator obligationConditionUDFNameMigrator =
				ServiceLocator.Current.Create<ObligationConditionUDFNameMigrator>();
			// Called synchronously; there is no async variant in use here.
			obligationConditionUDFNameMigrator.Migrate();
		}
		catch (Exception ex)
		{
			ElmahExtensions.RaiseError(ex);
		}
	}
}
