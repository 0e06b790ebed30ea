/*
 * SignalR hub with no members, typed to IHubClient; messages go out through its hub context.
 */
namespace RENBEBEX.MPService.Services.Hubs
{
	using RENBEBEX.MPService.Interfaces.Services.Hubs;
	using Microsoft.AspNetCore.SignalR;

	public class NotificationHub: Hub<IHubClient>
	{
	}
}
