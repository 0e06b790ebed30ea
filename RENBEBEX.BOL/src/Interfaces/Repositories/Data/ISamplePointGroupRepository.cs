/*
 * Declares sample point group access: id-name pairs for all groups, one group by id, groups for a
 * UserPrincipalities, and a selection's saved and derived group ids.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.SamplePointGroups;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data;

public interface ISamplePointGroupRepository
{
    Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync();

    /// <summary>
    /// The only synchronous member here; it returns the group directly rather than a Task.
    /// </summary>
    SamplePointGroup GetById(int id);

    Task SaveForSelectionAsync(int selectionId, IEnumerable<int> samplePointGroupIds, bool clearExisting);

    Task<IEnumerable<SamplePointGroup>> GetForUserAsync(UserPrincipalities userPrincipalities);

    Task<IEnumerable<int>> GetForSelectionAsync(int selectionId);

    Task<IEnumerable<int>> GetDerivedForSelectionAsync(int selectionId);
}
