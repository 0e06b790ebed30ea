/*
 * Declares export of a file, as bytes, for a database, core object type and culture, plus a list
 * of id-name type pairs.
 */
using RENBEBEX.BOL.Domain.Enums;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Interfaces.Managers.CoreObject
{
    public interface ICoreObjectExportManager
    {
        Task<byte[]> GetExportFileAsync(int databaseId, int coreObjectTypeId, string culture);

        IEnumerable<KeyValuePair<int, string>> GetAllTypes();
    }
}
