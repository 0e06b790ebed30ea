/*
 * Minimal logging contract with info, debug and error levels, each taking a single message string.
 */
namespace RENBEBEX.BOL.Interfaces.Services
{
	public interface ILogger
	{
		void Info(string message);

		void Debug(string message);

		void Error(string message);
	}
}
