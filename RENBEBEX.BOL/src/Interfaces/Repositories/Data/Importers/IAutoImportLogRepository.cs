namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Importers
{
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using RENBEBEX.BOL.Domain.Importers;

    /// <summary>
    /// Returns the log items for one importer, by the importer's int id.
    /// </summary>
    public interface IAutoImportLogRepository
    {
        Task<IEnumerable<AutoImportLogItem>> GetLogAsync(int importerId);
    }
}
