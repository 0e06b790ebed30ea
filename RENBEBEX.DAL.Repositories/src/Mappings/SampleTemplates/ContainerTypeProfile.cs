/*
 * AutoMapper profile that turns a container-type database result into the domain ContainerType by
 * renaming its prefixed columns to Id, Name and UpdateDate.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.DAL.Results.SampleTemplates;

namespace RENBEBEX.DAL.Repositories.Mappings.SampleTemplates
{
    public class ContainerTypeProfile : BaseAlriViobaseProfile
    {
        public ContainerTypeProfile()
        {
            // Each property is mapped explicitly because the source column names carry prefixes
            // that do not match the domain names.
            CreateMap<ContainerTypeResult, ContainerType>()
                .ForMember(x => x.Id, o => o.MapFrom(s => s.lContainerTypeId))
                .ForMember(x => x.Name, o => o.MapFrom(s => s.sContainerType))
                .ForMember(x => x.UpdateDate, o => o.MapFrom(s => s.dtUpdate));
        }
    }
}
