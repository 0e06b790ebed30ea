/*
 * Declares an async export file build per database, type and culture, plus listing types as
 * int-string pairs.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Interfaces.Managers.CoreObjects;

public interface ICoreObjectExportManager
{
    Task<byte[]> GetExportFileAsync(int databaseId, int coreObjectTypeId, string culture);
    IEnumerable<KeyValuePair<int, string>> GetAllTypes();
}
