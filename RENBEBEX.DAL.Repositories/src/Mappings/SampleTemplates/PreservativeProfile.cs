/*
 * AutoMapper profile that converts a preservative database result into the domain Preservative,
 * renaming the prefixed id, name and update-date columns.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.DAL.Results.SampleTemplates;

namespace RENBEBEX.DAL.Repositories.Mappings.SampleTemplates
{
    public class PreservativeProfile : BaseAlriViobaseProfile
    {
        public PreservativeProfile()
        {
            // Explicit member rules are needed because none of the source column names match the
            // domain property names.
            CreateMap<PreservativeResult, Preservative>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lPreservativeId))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sPreservative))
                .ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.dtUpdate));
        }
    }
}
