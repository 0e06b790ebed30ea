/*
 * Provides the HTTP endpoints for listing, reading, adding, updating and removing database
 * entries. Requests and results are converted to and from the Database domain type with
 * AutoMapper. Reads go to IDatabaseManager, and writes go to IDatabaseSaver. After each write, a
 * debug entry is logged. Adds and updates then report success only when the saved database
 * connected and has a type other than None.
 */
namespace RENBEBEX.MPService.Controllers.Databases;

using RENBEBEX.MPService.Domain.Databases;
using RENBEBEX.MPService.Domain.Enums.Databases;
using RENBEBEX.MPService.Interfaces.Managers.Databases;
using RENBEBEX.MPService.Interfaces.Managers.Logging;
using RENBEBEX.MPService.Models.Requests.Databases;
using RENBEBEX.MPService.Models.Response.Databases;
using RENBEBEX.MPService.Models.Responses.Databases;

using DatabaseStatus = RENBEBEX.BOL.Domain.Enums.Databases.DatabaseStatus;

using Microsoft.AspNetCore.Mvc;

using AutoMapper;

using System.Linq;

using System.Threading.Tasks;

using System;
using System.Collections.Generic;

[ApiController]
[Route("api/databases")]
public class DatabaseApiController(ILogManager logManager, IDatabaseManager databaseManager, IMapper mapper, IDatabaseSaver databaseSaver) : ControllerBase
{
    private readonly ILogManager _logManager = logManager;
    private readonly IDatabaseManager _databaseManager = databaseManager;
    private readonly IMapper _mapper = mapper;
    private readonly IDatabaseSaver _databaseSaver = databaseSaver;

    /// <summary>
    /// Returns only the root entries from the manager, mapped to list items; AddAsync checks for
    /// duplicates against the full GetAll set.
    /// </summary>
    [HttpGet]
    public IEnumerable<DatabaseItemResponse> GetAll()
    {
        var databases = _databaseManager.GetAllRoots();
        return _mapper.Map<IEnumerable<DatabaseItemResponse>>(databases);
    }

    [HttpGet("setup/{databaseId:Guid}")]
    public DatabaseResponse GetDatabase(Guid databaseId)
    {
        var database = _databaseManager.GetById(databaseId);
        return _mapper.Map<DatabaseResponse>(database);
    }

    /// <summary>
    /// The route id overwrites any Id mapped from the body, so the route decides which database is
    /// updated. The saver returns the stored database, which carries the connection state and error
    /// message that are checked below. The debug log is written whether or not the update
    /// succeeded.
    /// </summary>
    [HttpPut("setup/{databaseId:Guid}")]
    public async Task<DatabaseUpdateResponse> UpdateAsync(Guid databaseId, [FromBody]SaveDatabaseRequest request)
    {
        var database = _mapper.Map<Database>(request);
        database.Id = databaseId;

        database = await _databaseSaver.UpdateAsync(database)
                    .ConfigureAwait(false);

        await _logManager.DebugAsync<DatabaseApiController>(database, $"Database details updated")
            .ConfigureAwait(false);

        var result = new DatabaseUpdateResponse();

        // A connection that succeeded but gives DatabaseType.None still counts as a failure, and
        // the saver's ErrorMessage is passed to the caller.
        if (database.ConnectionState == ConnectionState.Success && database.DatabaseType != DatabaseType.None)
        {
            result.Status = DatabaseStatus.Updated;
        }
        else
        {
            result.Status = DatabaseStatus.Failed;
            result.Message = database.ErrorMessage;
        }

        return result;
    }

    /// <summary>
    /// Removal is done by id alone, and the debug entry is logged only after the saver's
    /// RemoveAsync finishes.
    /// </summary>
    [HttpDelete("setup/{databaseId:Guid}")]
    public async Task RemoveAsync(Guid databaseId)
    {
        
        await _databaseSaver.RemoveAsync(databaseId)
                    .ConfigureAwait(false);
        await _logManager.DebugAsync<DatabaseApiController>("Database removed {0}", databaseId)
            .ConfigureAwait(false);

    }

    [HttpPost("setup")]
    public async Task<DatabaseUpdateResponse> AddAsync([FromBody]SaveDatabaseRequest request)
    {
        var database = _mapper.Map<Database>(request);

        // A duplicate is found by comparing each known database with the mapped request using ==,
        // so the match depends on how Database defines equality.
        var existingDatabase = _databaseManager.GetAll()
            .FirstOrDefault(x => x == database);

        var result = new DatabaseUpdateResponse();
        
        // For a duplicate, only Message is set, and Status keeps whatever value
        // DatabaseUpdateResponse starts with; nothing is saved or logged.
        if (existingDatabase != null)
        {
            result.Message = "Database has already been added";
        }
        else
        { 
            database = await _databaseSaver.AddAsync(database)
                .ConfigureAwait(false);
            
            await _logManager.DebugAsync<DatabaseApiController>(database, "Database added {0}", database.Id)
                .ConfigureAwait(false);
            
            if (database.ConnectionState == ConnectionState.Success && database.DatabaseType != DatabaseType.None)
            {
                result.Status = DatabaseStatus.Added;
            }
            else
            {
                result.Status = DatabaseStatus.Failed;
                result.Message = database.ErrorMessage;
            }
        }

        return result;
    }
}
