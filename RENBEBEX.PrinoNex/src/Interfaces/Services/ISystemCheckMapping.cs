/*
 * Declares a mapping system check that reports its result as a CheckState.
 */
using RENBEBEX.BOL.Domain.Infrastructure;

namespace RENBEBEX.PrinoNex.Interfaces.Services
{
	public interface ISystemCheckMapping
	{
		CheckState CheckStatus();
	}
}
