/*
 * Gets the sample point groups of one site through the lazily supplied context and maps them to
 * tree nodes for display.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Sites;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Sites
{
    public class SiteSamplePointGroupRepository : BaseRepository, ISiteSamplePointGroupRepository
    {
        private readonly IMapper _mapper;

        public SiteSamplePointGroupRepository(Lazy<DataDBContext> lazyContext, IMapper mapper)
            : base(lazyContext)
        {
            _mapper = mapper;
        }

        /// <summary>
        /// Passes the site id straight to GetSiteSamplePointGroups and maps each returned group to
        /// a TreeNodeItem.
        /// </summary>
        public Task<IEnumerable<TreeNodeItem>> GetForAsync(int siteId) =>
            AsyncHelper.Async(() =>
            {
                var samplePointGroups = Context.GetSiteSamplePointGroups(siteId);
                return _mapper.Map<IEnumerable<TreeNodeItem>>(samplePointGroups);
            });
    }
}
