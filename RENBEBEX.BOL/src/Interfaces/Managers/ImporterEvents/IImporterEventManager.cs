using RENBEBEX.BOL.Domain.Importers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.ImporterEvents
{
    /// <summary>
    /// Supplies the importer event groups together with their events.
    /// </summary>
    public interface IImporterEventManager
    {
        /// <summary>
        /// Gets a collection of all ImporterEventGroups and their respective ImporterEvents
        /// </summary>
        /// <returns>A list of ImporterEventGroups</returns>
        Task<IEnumerable<ImporterEventGroup>> GetEventGroupsAsync();
    }
}
