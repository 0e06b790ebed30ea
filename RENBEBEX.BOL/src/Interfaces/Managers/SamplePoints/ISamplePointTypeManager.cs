/*
 * Async contract to add, read, update and list sample point types, where every change takes the
 * acting user's principalities. The user-scoped list returns named pairs with children instead of
 * SamplePointType objects.
 */
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.SamplePoints;

public interface ISamplePointTypeManager
{
    Task<int> AddAsync(SamplePointType samplePointType, UserPrincipalities userPrincipalities);

    Task<SamplePointType> GetAsync(int samplePointTypeId);

    /// <summary>
    /// The result is EntityNamePairWithChildren, a nested name and id shape, filtered by status and
    /// principalities.
    /// </summary>
    Task<IEnumerable<EntityNamePairWithChildren>> GetForUserWithStatusFilterAsync(StatusFilter statusFilter,
                                                                                  UserPrincipalities userPrincipalities);

    /// <summary>
    /// Returns a plain Task, while AddAsync returns an int.
    /// </summary>
    Task UpdateAsync(SamplePointType samplePointType, UserPrincipalities userPrincipalities);
}
