/*
 * Configures AutoMapper to turn gateway audit history results into AuditHistory domain objects,
 * registering only that direction.
 */
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Enums.Auditing;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.DAL.Gateway.Results.Objects;

namespace RENBEBEX.DAL.Gateway.Repositories.Mappings.Emails
{
    public class AuditProfile : BaseAlriViobaseProfile
    {

        public AuditProfile()
        {
            CreateMap<GatewayAuditHistoryResult, AuditHistory>()
                .ForMember(d => d.ObjectType, o => { o.MapFrom((s, _) => s.lObjectTypeId.HasValue ? (ObjectType?)s.lObjectTypeId.Value : null); })
                .ForMember(d => d.AuditType, o => { o.MapFrom((s, _) => s.AuditType.HasValue ? (AuditType?)s.AuditType.Value : null); })
                .ForMember(d => d.IntValue, o => { o.MapFrom(s => s.lValue); })
                .ForMember(d => d.DateValue, o => { o.MapFrom(s => s.dtValue); })
                .ForMember(d => d.TextValue, o => { o.MapFrom(s => s.sValue); })
                .ForMember(d => d.ResourceKey, o => { o.MapFrom(s => s.sKey); });
        }
    }
}
