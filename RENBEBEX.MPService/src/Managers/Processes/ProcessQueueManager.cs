/*
 * Holds pending process items in memory, keyed by ProcessId. Items can be added, removed, or taken
 * oldest first under a database and type filter. Each successful change tells every SignalR client
 * which database's processes changed.
 */
using RENBEBEX.MPService.Domain.Enums.Processes;
using RENBEBEX.MPService.Domain.Processes;
using RENBEBEX.MPService.Interfaces.Managers.Processes;
using RENBEBEX.MPService.Interfaces.Services.Hubs;
using RENBEBEX.MPService.Services.Hubs;
using Microsoft.AspNetCore.SignalR;
using System.Collections.Concurrent;

namespace RENBEBEX.MPService.Managers.Processes
{
    public class ProcessQueueManager : IProcessQueueManager
    {
        private readonly ConcurrentDictionary<Guid, ProcessorQueueItem> _processQueue = new();
        private readonly IHubContext<NotificationHub, IHubClient> _hubContext;

        public ProcessQueueManager(IHubContext<NotificationHub, IHubClient> hubContext) 
        {
            _hubContext = hubContext;
        }

        public async Task AddAsync(ProcessorQueueItem item)
        {
            // A duplicate ProcessId is ignored: the item is not stored and no notification is
            // sent.
            if (_processQueue.TryAdd(item.ProcessId, item))
            {
                await _hubContext.Clients.All.ProcessesUpdatedAsync(item.DatabaseId).ConfigureAwait(false);
            }
        }

        public async Task RemoveAsync(Guid processId)
        {
            if (_processQueue.TryRemove(processId, out var item))
            {
                await _hubContext.Clients.All.ProcessesUpdatedAsync(item.DatabaseId).ConfigureAwait(false);
                // The removed item is disposed after the notification, so callers must not use it
                // after RemoveAsync.
                item.Dispose();
            }
        }

        public async Task<ProcessorQueueItem?> GetNextAsync(IEnumerable<Guid> excludedDatabases, IEnumerable<ProcessType> includedTypes)
        {
            // Picks the item with the earliest AddedOn whose database is not excluded and whose
            // type is included.
            var top = _processQueue.Values.OrderBy(x => x.AddedOn).FirstOrDefault(x => !excludedDatabases.Contains(x.DatabaseId) && includedTypes.Contains(x.ProcessType));
            ProcessorQueueItem? next = null;
            // TryRemove can fail if another caller removed the same item after it was selected.
            // This method then returns null even if other items match. A successful result is not
            // disposed here, so the caller takes ownership of it.
            if (top != null && _processQueue.TryRemove(top.ProcessId, out var process))
            {
                next = process;
                await _hubContext.Clients.All.ProcessesUpdatedAsync(next.DatabaseId).ConfigureAwait(false);
            }
            return next;
        }
    }
}
