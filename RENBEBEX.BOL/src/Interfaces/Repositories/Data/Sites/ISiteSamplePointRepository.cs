/*
 * Declares an async lookup of sample point tree nodes for one site.
 */
using RENBEBEX.BOL.Domain.SamplePoints;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Sites;

public interface ISiteSamplePointRepository
{
	Task<IEnumerable<TreeNodeItem>> GetForAsync(int siteId);
}
