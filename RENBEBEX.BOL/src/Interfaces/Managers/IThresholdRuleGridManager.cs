/*
 * Saves a ThresholdRuleGrid together with the int ID of the user making the change.
 */
using RENBEBEX.BOL.Domain.Thresholds;

namespace RENBEBEX.BOL.Interfaces.Managers
{
	public interface IThresholdRuleGridManager
	{
		void Save(ThresholdRuleGrid grid, int currentUserId);
	}
}
