/*
 * Sets up AutoMapper conversions from data-layer result rows to domain shapes. Active-type rows
 * become id/description pairs for lookups. Audit-log rows become ObjectAuditLog, with renamed
 * columns and integer ids cast to their enum types.
 */
#region Using Directives

using System.Collections.Generic;

using AutoMapper;

using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.ObjectLog;
using RENBEBEX.DAL.Results.Objects;

#endregion

namespace RENBEBEX.DAL.Repositories.Mappings.ObjectLog
{
    public class ObjectLogProfile : BaseAlriViobaseProfile
    {
        public ObjectLogProfile()
        {
            // KeyValuePair's Key and Value are read-only, so the pair is built through its
            // constructor rather than filled member by member.
            CreateMap<ObjectAuditActiveTypeResult, KeyValuePair<int, string>>()
                .ConstructUsing(s => new KeyValuePair<int, string>(s.lObjectTypeID, s.sDescription));

            CreateMap<ObjectAuditLogResult, ObjectAuditLog>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lObjectLogId))
                .ForMember(d => d.ObjectType, o => o.MapFrom(s => (ObjectType)s.lObjectTypeId))
                .ForMember(d => d.ObjectTypeName, o => o.MapFrom(s => s.sObjectType))
                .ForMember(d => d.LogEntryType, o => o.MapFrom(s => (LogEntryType)s.lObjectLogEntryTypeId))
                .ForMember(d => d.LogDate, o => o.MapFrom(s => s.dtLog))
                .ForMember(d => d.CurrentStatus, o => o.MapFrom(s => (Status)s.lCurrentStatusId));
        }
    }
}
