using RENBEBEX.BOL.Domain.Thresholds;

namespace RENBEBEX.DAL.Repositories.Mappings.Thresholds
{
    public class ThresholdHistoryProfile : BaseAlriViobaseProfile
    {
        public ThresholdHistoryProfile()
        {
            // Maps procedure columns to domain names, for example bComplianceGrid to
            // IsThresholdGrid and dtHistoryCreated to CreatedOn. Members not listed rely on
            // AutoMapper's matching by name.
            CreateMap<sp_LoadThresholdHistory_Result, ThresholdHistory>()
                   .ForMember(d => d.Id, o => o.ResolveUsing(s => s.lThresholdHistoryID))
                   .ForMember(d => d.IsDeleted, o => o.ResolveUsing(s => s.bDeleted))
                   .ForMember(d => d.UpdatedBy, o => o.ResolveUsing(s => s.sUpdateUser))
                   .ForMember(d => d.CreatedOn, o => o.ResolveUsing(s => s.dtHistoryCreated))
                   .ForMember(d => d.UpdatedOn, o => o.ResolveUsing(s => s.dtUpdate))
                   .ForMember(d => d.IsThresholdGrid, o => o.ResolveUsing(s => s.bComplianceGrid));
        }
    }
}
