/*
 * Registers one AutoMapper map that turns a sample point type result into the domain sample point
 * type, pairing each source field with its domain property.
 */
using AutoMapper;

namespace RENBEBEX.DAL.Repositories.Mappings.SamplePoints
{
    public class SamplePointTypeProfile:BaseAlriViobaseProfile
    {
        public SamplePointTypeProfile() :base()
        {
            // Each member is paired explicitly because the source and destination names differ, so
            // convention matching would not find them.
            CreateMap<Results.SamplePointTypes.SamplePointTypeResult, BOL.Domain.SamplePoints.SamplePointType>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lSamplePointTypeID))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sSamplePointType))
                .ForMember(d => d.IsDeleted, o => o.MapFrom(s => s.bDeleted))
                .ForMember(d => d.IsViewLog, o => o.MapFrom(s => s.bViewLog))
                .ForMember(d => d.SpecialTypeId, o => o.MapFrom(s => s.ySpecialTypeID))
                .ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.dtUpdate));
        }
    }
}
