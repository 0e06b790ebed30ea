/*
 * Finds help links whose source text appears within a given route and maps the loaded rows to
 * HelpLink domain objects through AutoMapper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using AutoMapper;
using RENBEBEX.BOL.Domain.System;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.DAL.Gateway;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Gateway.Repositories
{
    public class HelpLinkRepository : BaseRepository, IHelpLinkRepository
    {
        private readonly IMapper _mapper;

        public HelpLinkRepository(Lazy<GatewayContext> context, IMapper mapper) : base(context)
        {
            _mapper = mapper;
        }

        public async Task<IEnumerable<HelpLink>> AssociatedLinks(string route)
        {
            // The test checks whether route contains each link's sSource, so one route can match
            // several links. For example, "/orders/edit" matches both "/orders" and "edit".
            var helpLinks = await Context.tblHelpLinks.Where(link => route.Contains(link.sSource)).AsQueryable().ToListAsync().ConfigureAwait(false);
            return _mapper.Map<IEnumerable<tblHelpLink>, List<HelpLink>>(helpLinks);
        }

    }
}
