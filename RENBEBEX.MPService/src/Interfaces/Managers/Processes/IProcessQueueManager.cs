/*
 * Holds a queue of processor work items that can be added, removed by process id, and taken in
 * turn.
 */
namespace RENBEBEX.MPService.Interfaces.Managers.Processes;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.MPService.Domain.Enums.Processes;
using RENBEBEX.MPService.Domain.Processes;

public interface IProcessQueueManager
{
    Task AddAsync(ProcessorQueueItem item);
    Task RemoveAsync(Guid processId);
    /// <summary>
    /// Skips items for databases in excludedDatabases and returns only items whose process type is
    /// listed in includedTypes.
    /// </summary>
    Task<ProcessorQueueItem> GetNextAsync(IEnumerable<Guid> excludedDatabases, IEnumerable<ProcessType> includedTypes);
}
