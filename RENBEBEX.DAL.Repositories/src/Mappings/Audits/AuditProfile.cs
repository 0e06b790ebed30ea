/*
 * Registers an AutoMapper mapping from AuditHistoryResult rows to AuditHistory, turning nullable
 * numeric ids into nullable enums and renaming the prefixed value and key columns.
 */
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.Enums.Auditing;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.DAL.Results.Objects;

namespace RENBEBEX.DAL.Repositories.Mappings.Audits
{
    public class AuditProfile : BaseAlriViobaseProfile
    {
        public AuditProfile()
        {
            // A null id stays a null enum; otherwise the number is cast directly, without checking
            // that it names a defined enum member, so unknown values pass through unchanged.
            CreateMap<AuditHistoryResult, AuditHistory>()
                .ForMember(d => d.ObjectType, o =>
                    o.MapFrom((s, _) =>
                        s.lObjectTypeId.HasValue ? (ObjectType?)s.lObjectTypeId.Value : null))
                .ForMember(d => d.AuditType, o =>
                    o.MapFrom((s, _) =>
                        s.AuditType.HasValue ? (AuditType?)s.AuditType.Value : null))
                .ForMember(d => d.IntValue, o => o.MapFrom(s => s.lValue))
                .ForMember(d => d.DateValue, o => o.MapFrom(s => s.dtValue))
                .ForMember(d => d.TextValue, o => o.MapFrom(s => s.sValue))
                .ForMember(d => d.ResourceKey, o => o.MapFrom(s => s.sKey));
        }
    }
}
