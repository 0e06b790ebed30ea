/*
 * Reads the data database version as a double.
 */
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface IDataDatabaseVersionRepository
    {
        Task<double> GetDatabaseVersionAsync();
    }
}
