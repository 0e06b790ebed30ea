/*
 * Maps tblHelpLink rows to HelpLink domain objects, where the stored message becomes the
 * description and the stored target becomes the link.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Enums.Auditing;
using RENBEBEX.BOL.Domain.Enums.Dashboards;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.DAL.Gateway.Results.Objects;
using RENBEBEX.BOL.Domain.HelpLinks;

namespace RENBEBEX.DAL.Gateway.Repositories.Mappings.HelpLinks
{
    public class HelpLinkProfile : BaseAlriViobaseProfile
    {
        public HelpLinkProfile()
        {
            // The entity type is written with a relative namespace path because no using directive
            // brings Entities.HelpLinks into scope.
            CreateMap<Entities.HelpLinks.tblHelpLink, HelpLink>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lHelpLinkID))
                .ForMember(d => d.Description, o => o.MapFrom(s => s.sMessage))
                .ForMember(d => d.Link, o => o.MapFrom(s => s.sTarget));
        }
    }
}
