/*
 * Declares asynchronous reads of system options: four flags as bools, the default culture code as
 * a string, and variable, data entry and graphing option objects.
 */
using RENBEBEX.BOL.Domain.Options;

namespace RENBEBEX.BOL.Interfaces.Managers.Options
{
	public interface IOptionsManager
	{
		Task<bool> GetDataEditCommentRequiredAsync();

		Task<bool> IsSMSSetupAsync();

		Task<bool> ShowThresholdActionAsync();

		Task<string> GetDefaultSystemCultureCodeAsync();

		Task<VariableOptions> GetVariableAsync();

		Task<DataEntryOptions> GetDataEntryAsync();

		Task<bool> IsConditionalAliasingEnabledAsync();

		Task<GraphingOptions> GraphingOptionsAsync();
	}
}
