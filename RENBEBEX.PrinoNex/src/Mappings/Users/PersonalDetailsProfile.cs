/*
 * Registers an AutoMapper map from the personal details view model onto the user profile
 * interface. Because an interface cannot be instantiated, a WebUserProfile is built as the
 * concrete target.
 */
using AutoMapper;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.PrinoNex.AppCode;
using RENBEBEX.PrinoNex.Models.Profile;

namespace RENBEBEX.PrinoNex.Mappings.Users
{
    public class PersonalDetailsProfile : Profile
    {
        public PersonalDetailsProfile()
        {
            CreateMap<PersonalDetailsViewModel, IUserProfile>()
                .ConstructUsing(x => new WebUserProfile())
                .ForMember(d => d.UpdateMP5ContactDetails, o => o.Ignore())
                .ForMember(d => d.AnonGUID, o => o.Ignore())
                .ForMember(d => d.isOffline, o => o.Ignore())
                .ForMember(d => d.OverrideIMSHome, o => o.Ignore())
                .ForMember(d => d.MDE_ShowAllVariables, o => o.Ignore())
                .ForMember(d => d.MDE_ShowSampleReferences, o => o.Ignore())
                .ForMember(d => d.MDE_ShowTimeColumn, o => o.Ignore())
                .ForMember(d => d.MDE_ShowSampleTypeColumn, o => o.Ignore())
                .ForMember(d => d.Comment, o => o.Ignore());
        }
    }
}
