/*
 * HTTP endpoints under api/processes that list each database's processes and let a user queue or
 * cancel a process run or change its timeout or interval. Each changing action looks up the
 * database, then the process, by id and returns silently when either is missing. It then holds the
 * process's lock while it changes in-memory state, enqueues, dequeues or persists, and writes a
 * debug log entry; a finally block releases the lock even when a step throws. Setting changes are
 * saved through one of two options repositories, chosen by the database's type and built per call
 * by injected factory functions.
 */
using AutoMapper;
using RENBEBEX.MPService.Domain.Databases;
using RENBEBEX.MPService.Domain.Processes;
using RENBEBEX.MPService.Interfaces.Managers.Databases;
using RENBEBEX.MPService.Interfaces.Managers.Logging;
using RENBEBEX.MPService.Interfaces.Managers.Processes;
using RENBEBEX.MPService.Models.Responses.Processes;
using RENBEBEX.MPService.Domain.Enums.Processes;
using Microsoft.AspNetCore.Mvc;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using IGatewayOptionsRepository = RENBEBEX.BOL.Interfaces.Repositories.Gateway.Options.IOptionsRepository;
using System;
using RENBEBEX.MPService.Domain.Enums.Databases;

namespace RENBEBEX.MPService.Controllers.Processes;

[Route("api/processes")]
[ApiController]
public class ProcessorApiController : ControllerBase
{
    private readonly ILogManager _logManager;
    private readonly IDatabaseManager _databaseManager;
    private readonly IProcessQueueManager _processQueueManager;
    private readonly IMapper _mapper;
    /// <summary>
    /// Factory that builds the options repository for a given database; used for every database
    /// type other than Gateway.
    /// </summary>
    private readonly Func<Database, IOptionsRepository> _dataOptionsFunc;
    /// <summary>
    /// Factory for the gateway options repository, used only when the database type is Gateway.
    /// </summary>
    private readonly Func<Database, IGatewayOptionsRepository> _gatewayOptionsFunc;

    public ProcessorApiController(ILogManager logManager, IDatabaseManager databaseManager, IProcessQueueManager processQueueManager, IMapper mapper, Func<Database, IOptionsRepository> dataOptionsFunc, Func<Database, IGatewayOptionsRepository> gatewayOptionsFunc)
    {
        _logManager = logManager;
        _databaseManager = databaseManager;
        _processQueueManager = processQueueManager;
        _mapper = mapper;
        _dataOptionsFunc = dataOptionsFunc;
        _gatewayOptionsFunc = gatewayOptionsFunc;
    }

    [HttpGet("")]
    public IEnumerable<ProcessResponse> GetAll()
    {
        List<ProcessResponse> result = new();
        IEnumerable<Database> databases = _databaseManager.GetAll();

        foreach (Database database in databases)
        {
            // Processes is a ConcurrentBag, so the order of processes within one database is not
            // defined.
            result.AddRange(_mapper.Map<IEnumerable<ProcessResponse>>(database.Processes));
        }

        return result;
    }

    [HttpGet("database/{databaseId:guid}")]
    public IEnumerable<ProcessResponse> GetForDatabase(Guid databaseId)
    {
        Database? database = _databaseManager.GetById(databaseId);

        if (database is null)
        {
            return Enumerable.Empty<ProcessResponse>();
        }

        return _mapper.Map<IEnumerable<ProcessResponse>>(database.Processes);
    }

    [HttpPut("database/{databaseId:guid}/process/{processId:guid}")]
    public async Task QueueProcessAsync(Guid databaseId, Guid processId)
    {
        Database? database = _databaseManager.GetById(databaseId);

        if (database is null)
        {
            // An unknown database or process ends the request with the same empty success response
            // as a queued one, so the caller cannot tell the two apart.
            return;
        }

        ApplicationProcess? process = database.Processes.FirstOrDefault(x => x.Id == processId);

        if (process is null)
        {
            return;
        }

        // The wait has no timeout or cancellation token, so the request waits as long as another
        // holder keeps the process's lock.
        await process
            .Lock
            .WaitAsync()
            .ConfigureAwait(false);

        try
        {
            // The queue item records the UTC time it was added and copies the process type, so the
            // queue entry does not need the process object.
            await _processQueueManager.AddAsync(new ProcessorQueueItem
            {
                AddedOn = DateTime.UtcNow,
                DatabaseId = databaseId,
                ProcessId = processId,
                ProcessType = process.ProcessType
            }).ConfigureAwait(false);

            // Status changes only after AddAsync completes; if enqueuing throws, the status is
            // left as it was and the exception propagates after the lock is released.
            process.Status = ProcessState.Queued;

            await _logManager.DebugAsync<ProcessorApiController>(database, @"Manually queued {0}", process.ProcessType)
                .ConfigureAwait(false);
        }
        finally
        {
            process.Lock.Release();
        }
    }

    [HttpPut("database/{databaseId:guid}/process/{processId:guid}/timeout")]
    public async Task SetTimeOutAsync(Guid databaseId, Guid processId, [FromBody] int timeOut)
    {
        Database? database = _databaseManager.GetById(databaseId);

        if (database is null)
        {
            return;
        }

        ApplicationProcess? process = database
            .Processes
            .FirstOrDefault(x => x.Id == processId);

        if (process is null)
        {
            return;
        }

        await process
            .Lock
            .WaitAsync()
            .ConfigureAwait(false);

        try
        {
            // No range check is made, so zero or negative values are stored as given.
            process.TimeOutInMinutes = timeOut;

            if (database.DatabaseType == DatabaseType.Gateway)
            {
                IGatewayOptionsRepository options = _gatewayOptionsFunc.Invoke(database);

                // The option key is the process type's string form followed by TimeOut; for
                // example, a type named Validator gives ValidatorTimeOut.
                await options
                    .SaveIntValueAsync(process.ProcessType + "TimeOut", timeOut)
                    .ConfigureAwait(false);
            }

            else
            {
                IOptionsRepository options = _dataOptionsFunc.Invoke(database);

                await options
                    .SaveIntValueAsync(process.ProcessType + "TimeOut", timeOut)
                    .ConfigureAwait(false);
            }

            await _logManager.DebugAsync<ProcessorApiController>(database, @"Timeout for {0} set to {1}", process.ProcessType, timeOut)
                .ConfigureAwait(false);
        }
        finally
        {
            process.Lock.Release();
        }
    }

    [HttpPut("database/{databaseId:guid}/process/{processId:guid}/interval")]
    public async Task SetIntervalAsync(Guid databaseId, Guid processId, [FromBody] int interval)
    {
        Database? database = _databaseManager.GetById(databaseId);

        if (database is null)
        {
            return;
        }

        ApplicationProcess? process = database
            .Processes
            .FirstOrDefault(x => x.Id == processId);

        if (process is null)
        {
            return;
        }

        await process
            .Lock
            .WaitAsync()
            .ConfigureAwait(false);

        try
        {
            // This interval is also what DequeueProcessAsync adds to the current time to set the
            // next run.
            process.IntervalInMinutes = interval;

            if (database.DatabaseType == DatabaseType.Gateway)
            {
                IGatewayOptionsRepository options = _gatewayOptionsFunc.Invoke(database);

                // Same key scheme as the timeout, with an Interval suffix; for example, Validator
                // gives ValidatorInterval.
                await options
                    .SaveIntValueAsync(process.ProcessType + "Interval", interval)
                    .ConfigureAwait(false);
            }

            else
            {
                IOptionsRepository options = _dataOptionsFunc.Invoke(database);

                await options
                    .SaveIntValueAsync(process.ProcessType + "Interval", interval)
                    .ConfigureAwait(false);
            }

            await _logManager.DebugAsync<ProcessorApiController>(database, @"Interval for {0} set to {1}", process.ProcessType, interval)
                .ConfigureAwait(false);
        }
        finally
        {
            process.Lock.Release();
        }
    }

    [HttpDelete("database/{databaseId:guid}/process/{processId:guid}")]
    public async Task DequeueProcessAsync(Guid databaseId, Guid processId)
    {
        Database? database = _databaseManager.GetById(databaseId);

        if (database is null)
        {
            return;
        }

        ApplicationProcess? process = database.Processes.FirstOrDefault(x => x.Id == processId);

        if (process is null)
        {
            return;
        }

        await process
            .Lock
            .WaitAsync()
            .ConfigureAwait(false);

        try
        {
            // The queue entry is removed by process id alone; the database id is used only to find
            // the process.
            await _processQueueManager
                .RemoveAsync(processId)
                .ConfigureAwait(false);

            // The cancellation is recorded as a finished run: LastRun is the cancel time, the
            // result is Cancelled and the process returns to Idle.
            process.Status = ProcessState.Idle;
            process.LastRun = DateTime.UtcNow;
            process.LastRunResult = RunResult.Cancelled;
            process.LastRunDetails = "User Cancelled";
            // The next run is counted from the cancel time; for example, a 30-minute interval
            // cancelled at 10:00 UTC schedules 10:30 UTC.
            process.NextRun = DateTime.UtcNow.AddMinutes(process.IntervalInMinutes);

            await _logManager.DebugAsync<ProcessorApiController>(database, @"User cancelled process run {0}", process.ProcessType)
                .ConfigureAwait(false);
        }
        finally
        {
            process.Lock.Release();
        }
    }
}
