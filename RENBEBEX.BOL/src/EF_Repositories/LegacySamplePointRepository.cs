using RENBEBEX.BOL.ClientData.SitesSamplePoints;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;
using System.Collections.Generic;
using System.Linq;

namespace RENBEBEX.BOL.EF_Repositories
{
    /// <summary>
    /// This repository is for legacy queries, some of which return complex data such as IEnumerables.
    /// Do not use this class for new code.  Do not attempt to refactor methods in this class into a new design.
    /// </summary>
    public class LegacySamplePointRepository : baseMP5DBRepository, ILegacySamplePointRepository
    {
        public LegacySamplePointRepository(DataDBContext context) : base(context) { }

        public LegacySamplePointRepository(ISettings settings) : base(settings) { }

        /// <summary>
        /// The projection is deferred, so the procedure results are enumerated only when the caller
        /// iterates.
        /// </summary>
        public IEnumerable<SiteGroupSamplePointShort> GetAll()
        {
            IEnumerable<SiteGroupSamplePointShort> allSamplePointsList = 
                MP5DB.sp_ListSamplePointFast().Select(sites => new SiteGroupSamplePointShort(sites));
            return allSamplePointsList;
        }
    }
}
