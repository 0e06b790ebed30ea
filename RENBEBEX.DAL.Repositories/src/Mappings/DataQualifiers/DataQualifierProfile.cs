/*
 * Maps one DataQualifierResult row shape onto two domain types: a FilteredDataQualifier and a
 * fuller DataQualifier that also takes the update date, both renaming the row's prefixed id and
 * name columns.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.DataQualifiers;
using RENBEBEX.DAL.Results.DataQualifiers;

namespace RENBEBEX.DAL.Repositories.Mappings.DataQualifiers
{
    public class DataQualifierProfile : BaseAlriViobaseProfile
    {
        public DataQualifierProfile()
        {
            CreateMap<DataQualifierResult, FilteredDataQualifier>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lDataQualifierId))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sDataQualifier));

            CreateMap<DataQualifierResult, DataQualifier>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lDataQualifierId))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sDataQualifier))
                .ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.dtUpdate))
                .ForMember(d => d.UpdateUsername, o => o.Ignore());
        }
    }
}
