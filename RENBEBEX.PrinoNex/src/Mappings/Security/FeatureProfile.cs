/*
 * Registers AutoMapper maps that turn domain packages and features into web responses, deriving
 * each response's id, name and usage count from the source.
 */
using AutoMapper;

using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.PrinoNex.Models.Responses.Security;

namespace RENBEBEX.PrinoNex.Mappings.Security;

public class FeatureProfile : Profile {
    public FeatureProfile() {
        // Id is Type's enum value and Name appends it to "Feature", so Type 3 gives Id 3 and Name
        // "Feature3"; Used counts the AssignedTo entries.
        _ = CreateMap<Package, WebPackageResponse>()
        .ForMember(d => d.Id, o => o.MapFrom(s => (int)s.Type))
        .ForMember(d => d.Name, o => o.MapFrom(s => "Feature" + ((int)s.Type).ToString()))
        .ForMember(d => d.Granted, o => o.MapFrom(s => s.Granted))
        .ForMember(d => d.Used, o => o.MapFrom(s => s.AssignedTo.Count));

        _ = CreateMap<Feature, PackageFeatureResponse>()
        .ForMember(d => d.Id, o => o.MapFrom(s => (int)s.Type))
        .ForMember(d => d.Name, o => o.MapFrom(s => "Feature" + ((int)s.Type).ToString()))
        .ForMember(d => d.Granted, o => o.MapFrom(s => s.Granted))
        .ForMember(d => d.Used, o => o.MapFrom(s => s.AssignedTo.Count));
    }
}
