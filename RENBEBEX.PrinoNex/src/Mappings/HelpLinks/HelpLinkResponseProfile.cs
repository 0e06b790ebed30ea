/*
 * Maps a help link domain object to its response, copying Description into HelpMessage and other
 * members by name.
 */
using AutoMapper;

using RENBEBEX.PrinoNex.Models.Responses.HelpLinks;

namespace RENBEBEX.PrinoNex.Mappings.HelpLinks;

public class HelpLinkResponseProfile : Profile
{
    public HelpLinkResponseProfile()
    {
        CreateMap<BOL.Domain.HelpLinks.HelpLink, HelpLinkResponse>()
            .ForMember(d => d.HelpMessage, o => o.MapFrom(s => s.Description));
    }
}
