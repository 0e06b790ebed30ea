/*
 * Maps a help link row to HelpLink, where the row's message becomes the description and its target
 * becomes the link.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.System;

namespace RENBEBEX.DAL.Gateway.Repositories.Mappings
{
    public class HelpLinkProfile : BaseAlriViobaseProfile
    {
        public HelpLinkProfile()
        {
            CreateMap<tblHelpLink, HelpLink>()
                .ForMember(b => b.Description, x => x.MapFrom(a => a.sMessage))
                .ForMember(b => b.Link, x => x.MapFrom(a => a.sTarget));
        }
    }
}
