using RENBEBEX.BOL.Domain.System;

namespace RENBEBEX.PrinoNex.Interfaces.Services
{
	/// <summary>
	/// Reports mapping status as a CheckState.
	/// </summary>
	public interface ISystemCheckMapping
	{
		CheckState CheckStatus();
	}
}
