/*
 * Holds the start time given at construction; StartDate is never changed after that.
 */
namespace RENBEBEX.MPService.Services.Configuration;

using RENBEBEX.MPService.Interfaces.Services.Configuration;

public class UptimeService: IUptimeService
{
	public UptimeService(DateTime startDate)
	{
		this.StartDate = startDate;
	}

	public DateTime StartDate { get; private set; }
}
