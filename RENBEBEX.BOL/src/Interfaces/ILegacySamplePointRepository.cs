/*
 * Declares one method that returns every sample point as a SiteGroupSamplePointShort summary from
 * the legacy repository.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using RENBEBEX.DAL;

namespace RENBEBEX.BOL.Interfaces
{
    public interface ILegacySamplePointRepository
    {
        /// <summary>
        /// Gets all.
        /// </summary>
        IEnumerable<SiteGroupSamplePointShort> GetAll();
    }
}
