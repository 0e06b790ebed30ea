/*
 * Declares the AutoMapper map that turns a sp_LoadThresholdHistory_Result row into a
 * ThresholdHistory domain object, the map that ThresholdHistoryRepository.GetAsync asks its
 * IMapper for.
 */
using RENBEBEX.BOL.Domain.Thresholds;

namespace RENBEBEX.DAL.Repositories.Mappings.Thresholds
{
    public class ThresholdHistoryProfile : BaseAlriViobaseProfile
    {
        public ThresholdHistoryProfile()
        {
            // Only these six members are mapped explicitly, because their source columns have
            // different names; for example bComplianceGrid feeds IsThresholdGrid, while other
            // members rely on AutoMapper's same-name matching.
            CreateMap<sp_LoadThresholdHistory_Result, ThresholdHistory>()
                   .ForMember(d => d.Id, o => o.MapFrom(s => s.lThresholdHistoryID))
                   .ForMember(d => d.IsDeleted, o => o.MapFrom(s => s.bDeleted))
                   .ForMember(d => d.UpdatedBy, o => o.MapFrom(s => s.sUpdateUser))
                   .ForMember(d => d.CreatedOn, o => o.MapFrom(s => s.dtHistoryCreated))
                   .ForMember(d => d.UpdatedOn, o => o.MapFrom(s => s.dtUpdate))
                   .ForMember(d => d.IsThresholdGrid, o => o.MapFrom(s => s.bComplianceGrid));
        }
    }
}
