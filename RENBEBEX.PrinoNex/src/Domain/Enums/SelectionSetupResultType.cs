/*
 * Reports the outcome of selection setup for a user: set up, none exist, or none chosen.
 */
namespace RENBEBEX.PrinoNex.Domain.Enums
{
	public enum SelectionSetupResultType
	{
        UsersSelectionSetup,
        UserHasNoSelections,
        UserNotSelectedASelection
	}
}
