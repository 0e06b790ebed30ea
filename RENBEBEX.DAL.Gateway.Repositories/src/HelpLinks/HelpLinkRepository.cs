/*
 * Finds the help links that apply to a page route by querying the help-links table with EF Core
 * and mapping the matching entities to HelpLink objects.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.HelpLinks;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.HelpLinks;
using RENBEBEX.DAL.Gateway.Entities.HelpLinks;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Gateway.Repositories.HelpLinks;

public class HelpLinkRepository : BaseRepository, IHelpLinkRepository
{
    private readonly IMapper _mapper;

    public HelpLinkRepository(Lazy<GatewayContext> context, IMapper mapper) : base(context)
    {
        _mapper = mapper;
    }

    public async Task<IEnumerable<HelpLink>> AssociatedLinksAsync(string route)
    {
        // The match runs the opposite way from a usual search: a link is kept when its sSource
        // appears inside route. For example, sSource "/orders" matches the route
        // "/orders/42/edit".
        var links = await Context
            .tblHelpLinks
            .Where(link => route.Contains(link.sSource))
            .AsQueryable()
            .ToListAsync().ConfigureAwait(false);
        
        return _mapper.Map<IEnumerable<tblHelpLink>, List<HelpLink>>(links);
    }
}
