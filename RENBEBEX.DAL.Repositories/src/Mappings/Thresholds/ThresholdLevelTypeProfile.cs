/*
 * Registers AutoMapper maps from threshold-level-type query results to domain and client-data
 * types. These cover listed level types, a name-check result reshaped as a DuplicateEntity, and
 * level types used for calculations.
 */
using AutoMapper;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.DAL.Results.Thresholds;

namespace RENBEBEX.DAL.Repositories.Mappings.Thresholds
{
    public class ThresholdLevelTypeProfile : BaseAlriViobaseProfile
    {
        public ThresholdLevelTypeProfile()
        {
            CreateMap<ListThresholdLevelTypeResult, ThresholdLevelType>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lThresholdLevelTypeID))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sThresholdLevelType))
                .ForMember(d => d.CategoryId, o => o.MapFrom(s => s.lImportance));

            CreateMap<CheckThresholdLevelTypeNameResult, DuplicateEntity>()
                .ForMember(d => d.ID, o => o.MapFrom(s => s.lThresholdLevelTypeId))
                .ForMember(d => d.LongName, o => o.MapFrom(s => s.sThresholdLevelType))
                .ForMember(d => d.ShortName, o => o.MapFrom(s => s.sThresholdLevelType));

            CreateMap<ThresholdLevelTypesForCalculationResult, ThresholdLevelTypeVariable>()
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sCompoundName));
        }
    }
}
