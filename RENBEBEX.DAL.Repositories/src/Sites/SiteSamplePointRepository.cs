/*
 * Lists a site's sample points as tree nodes by calling one context query and mapping the rows
 * with AutoMapper.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Sites;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Sites
{
    public class SiteSamplePointRepository : BaseRepository, ISiteSamplePointRepository
    {
        private readonly IMapper _mapper;

        public SiteSamplePointRepository(Lazy<DataDBContext> lazyContext, IMapper mapper)
            : base(lazyContext)
        {
            _mapper = mapper;
        }

        /// <summary>
        /// Passes the site id straight to GetSiteSamplePoints; the mapping profile decides how each
        /// row becomes a TreeNodeItem.
        /// </summary>
        public Task<IEnumerable<TreeNodeItem>> GetForAsync(int siteId) =>
            AsyncHelper.Async(() =>
            {
                var samplePoints = Context.GetSiteSamplePoints(siteId);
                return _mapper.Map<IEnumerable<TreeNodeItem>>(samplePoints);
            });
    }
}
