/*
 * Read-only HTTP endpoints under api/importers that report importer definitions and active
 * imports, with AutoMapper turning domain objects into response models. Importer lists come from
 * the Importers dictionary of each Database the database manager returns. Active imports come from
 * the importer file manager, either for all databases or filtered by database id. An unknown
 * database id yields an empty list rather than an error status.
 */
using AutoMapper;
using RENBEBEX.MPService.Domain.Databases;
using RENBEBEX.MPService.Interfaces.Managers.Databases;
using RENBEBEX.MPService.Interfaces.Managers.Importers;
using RENBEBEX.MPService.Models.Responses.Importers;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.MPService.Controllers.Importers;

[Route("api/importers")]
[ApiController]
public class ImporterApiController : ControllerBase
{
    private readonly IDatabaseManager _databaseManager;
    private readonly IMapper _mapper;
    private readonly IImporterFileManager _importerFileManager;

    public ImporterApiController(IDatabaseManager databaseManager, IMapper mapper, IImporterFileManager importerFileManager)
    {
        _databaseManager = databaseManager;
        _mapper = mapper;
        _importerFileManager = importerFileManager;
    }

    [HttpGet("")]
    public IEnumerable<ImporterResponse> GetAll()
    {
        // Flattens every database's importers into one list; for example, databases holding 3 and
        // 2 importers give 5 responses, grouped in the order the databases are enumerated.
        List<ImporterResponse> result = new();

        foreach (Database item in _databaseManager.GetAll())
        {
            // Importers is a ConcurrentDictionary, so the order of its Values within one database
            // is not defined.
            result.AddRange(_mapper.Map<IEnumerable<ImporterResponse>>(item.Importers.Values));
        }

        return result;
    }

    [HttpGet("active")]
    public IEnumerable<ActiveImportResponse> GetActiveImports()
    {
        IEnumerable<ActiveImportResponse> result = _mapper.Map<IEnumerable<ActiveImportResponse>>(_importerFileManager.GetAll());

        return result;
    }

    [HttpGet("database/{databaseId:guid}")]
    public IEnumerable<ImporterResponse> GetForDatabase(Guid databaseId)
    {
        Database? database = _databaseManager.GetById(databaseId);

        if (database is null)
        {
            // The caller gets a success status with an empty array, the same as for a database
            // that has no importers.
            return Enumerable.Empty<ImporterResponse>();
        }

        IEnumerable<ImporterResponse> result = _mapper.Map<IEnumerable<ImporterResponse>>(database.Importers.Values);

        return result;
    }

    [HttpGet("database/{databaseId:guid}/active")]
    public IEnumerable<ActiveImportResponse> GetActiveImports(Guid databaseId)
    {
        // The database id is not checked against the database manager; it is passed straight to
        // the file manager as a filter.
        IEnumerable<ActiveImportResponse> result = _mapper.Map<IEnumerable<ActiveImportResponse>>(_importerFileManager.GetForDatabase(databaseId));

        return result;
    }
}
