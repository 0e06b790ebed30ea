/*
 * Async contract for sample points: add, update, archive, delete and restore, with the acting
 * user's principalities passed on each change. It also covers reads by id, by site and by user
 * with a status filter, a combined sample point and site read, and a name check scoped to a site.
 * One read returns a DAL result type instead of a BOL domain object.
 */
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.DAL.Results.SamplePoints;

namespace RENBEBEX.BOL.Interfaces.Managers.SamplePoints;

public interface ISamplePointManager
{
    /// <summary>
    /// updateSelections comes before principalities, the opposite order to
    /// ISamplePointGroupManager.AddAsync.
    /// </summary>
    Task<int> AddAsync(SamplePoint samplePoint, bool updateSelections, UserPrincipalities userPrincipalities);

    Task ArchiveAsync(int samplePointId, UserPrincipalities userPrincipalities);

    Task DeleteAsync(int samplePointId, UserPrincipalities userPrincipalities);

    Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int samplePointId);

    Task<SamplePoint> GetAsync(int samplePointId);

    Task<IEnumerable<SamplePoint>> GetForUserWithStatusFilterAsync(StatusFilter statusFilter, UserPrincipalities userPrincipalities);

    Task<IEnumerable<SamplePoint>> GetSamplePointsBySiteIdAsync(int siteId);

    /// <summary>
    /// Returns the DAL GetSamplePointResult directly, so callers depend on that data-layer type.
    /// </summary>
    Task<GetSamplePointResult> GetSamplePointWithSiteDataByIdAsync(int samplePointId);

    Task RestoreAsync(int samplePointId, UserPrincipalities userPrincipalities);

    /// <summary>
    /// Uses the same parameter order as AddAsync and also returns an int.
    /// </summary>
    Task<int> UpdateAsync(SamplePoint samplePoint, bool updateSelections, UserPrincipalities userPrincipalities);

    /// <summary>
    /// Takes the name, the site id and the sample point's own id, and returns a DuplicateEntity for
    /// the caller to inspect.
    /// </summary>
    Task<DuplicateEntity> ValidateNameWithSiteAsync(string name, int siteId, int samplePointId);
}
