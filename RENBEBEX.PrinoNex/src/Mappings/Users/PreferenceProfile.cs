/*
 * Registers an AutoMapper profile that turns a user's personal settings into the preferences
 * response, configuring only the members whose source and destination names differ.
 */
using AutoMapper;

using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.PrinoNex.Models.Responses.Users;

namespace RENBEBEX.PrinoNex.Mappings.Users;

public class PreferenceProfile : Profile
{
    public PreferenceProfile()
    {
        // Response members not named here fall back to AutoMapper's same-name matching, so they
        // map only while names agree.
        this.CreateMap<UserPersonalSettings, PreferencesResponse>()
            // Group Save Behaviour
            .ForMember(d => d.GroupSaveBehaviour, o => o.MapFrom(s => s.UpdateOnGroupSave))
            // Data Entry
            .ForMember(d => d.ShowAllVariablesInDataEntry, o => o.MapFrom(s => s.MDEShowAllVariables))
            .ForMember(d => d.ShowSampleReferencesInDataEntry, o => o.MapFrom(s => s.MDEShowSampleReferences))
            .ForMember(d => d.ShowSampleTypeColumnInDataEntry, o => o.MapFrom(s => s.MDEShowSampleTypeColumn))
            .ForMember(d => d.ShowTimeColumnInDataEntry, o => o.MapFrom(s => s.MDEShowTimeColumn))
            ;
    }
}
