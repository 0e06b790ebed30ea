/*
 * Declares one asynchronous call that returns the data database version as a string.
 */
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Infrastructure
{
    public interface IDataDatabaseVersionRepository
    {
        Task<string> GetDatabaseVersionAsync();
    }
}
