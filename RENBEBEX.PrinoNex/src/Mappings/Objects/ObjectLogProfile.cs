/*
 * Registers AutoMapper maps, matched by member name, from object audit log entries, audit log
 * pages and ordered items to their response types.
 */
using AutoMapper;

using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.ObjectLog;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Mappings.Objects;

public class ObjectLogProfile : Profile
{
    public ObjectLogProfile()
    {
        CreateMap<ObjectAuditLog, ObjectAuditLogResponse>();

        CreateMap<ObjectAuditLogPage, ObjectAuditLogPageResponse>();

        CreateMap<OrderedItem, OrderedItemResponse>();
    }
}
