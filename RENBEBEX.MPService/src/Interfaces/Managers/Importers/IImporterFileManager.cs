/*
 * Holds the queue of import files, read per database or in full, taken one at a time, and removed
 * by path; owners must dispose it.
 */
namespace RENBEBEX.MPService.Interfaces.Managers.Importers;

using RENBEBEX.MPService.Domain.Importers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

public interface IImporterFileManager : IDisposable
{
    int NumberOfImports { get; }
    IEnumerable<FileQueueItem> GetForDatabase(Guid databaseId);
    IEnumerable<FileQueueItem> GetAll();
    Task<FileQueueItem> GetNextAsync(bool excludeDatabases);
    Task RemoveAsync(string filePath);
}
