/*
 * Async contract for the lifecycle of sample point groups. AddAsync and UpdateAsync return an int
 * and take the acting user's principalities plus an updateSelections flag, while DeleteAsync and
 * RestoreAsync take only the group id and principalities. Reads fetch a group by id or name, its
 * associated objects, its sample points within one site, deleted groups, and groups filtered by
 * status for a user. Some results come back as TreeNodeItem rather than domain objects.
 */
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.SamplePointGroups;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.SamplePoints;

public interface ISamplePointGroupManager
{
    /// <summary>
    /// The bool comes after the principalities here, which is the reverse of
    /// ISamplePointManager.AddAsync, so positional call sites must not be copied between the two.
    /// </summary>
    Task<int> AddAsync(SamplePointGroup samplePointGroup, UserPrincipalities userPrincipalities, bool updateSelections);

    Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int samplePointGroupId);

    Task<SamplePointGroup> GetAsync(int samplePointGroupId);

    /// <summary>
    /// Both ids are required. The result narrows the group's members to one site and returns them
    /// as tree nodes, not as SamplePoint objects.
    /// </summary>
    Task<IEnumerable<TreeNodeItem>> GetSamplePointsAsync(int samplePointGroupId, int siteId);

    Task<SamplePointGroup> GetByNameAsync(string name);

    Task<int> UpdateAsync(SamplePointGroup samplePointGroup, UserPrincipalities userPrincipalities, bool updateSelections);

    Task DeleteAsync(int samplePointGroupId,
                     UserPrincipalities userPrincipalities);

    Task RestoreAsync(int samplePointGroupId,
                      UserPrincipalities userPrincipalities);

    /// <summary>
    /// Takes no principalities and no filter, unlike the status-filtered read below.
    /// </summary>
    Task<IEnumerable<TreeNodeItem>> GetDeletedAsync();

    Task<IEnumerable<SamplePointGroup>> GetForUserWithStatusFilterAsync(StatusFilter statusFilter,
                                                                        UserPrincipalities userPrincipalities);
    /// <summary>
    /// Takes no status filter and no principalities, so the signature offers no per-user narrowing.
    /// </summary>
    Task<IEnumerable<SamplePointGroup>> GetAllAsync();
}
