using System;
using System.Threading.Tasks;
using RENBEBEX.BOL.Enums;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway
{
    /// <summary>
    /// Disposable contract for reading the schema version.
    /// </summary>
    public interface IDatabaseVersionRepository : IDisposable
    {
        /// <summary>
        /// Gets the current database version.
        /// </summary>
        Task<double> GetDatabaseVersionAsync();
    }
}
