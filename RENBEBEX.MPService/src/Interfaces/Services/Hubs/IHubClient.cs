/*
 * Sends notifications to connected hub clients about database, process, import and verbose-logging
 * changes, and about new log activity.
 */
namespace RENBEBEX.MPService.Interfaces.Services.Hubs;

using RENBEBEX.MPService.Models.Responses.Logging;
using System;
using System.Threading.Tasks;

public interface IHubClient
{
    Task DatabasesUpdatedAsync();
    Task ProcessesUpdatedAsync(Guid databaseId);
    Task ActiveImportsUpdatedAsync(Guid databaseId);
    Task LogActivityAsync(RecentActivityResponse activity);
    Task VerboseUpdatedAsync(bool state);
}
