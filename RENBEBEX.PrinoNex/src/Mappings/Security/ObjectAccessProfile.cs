/*
 * Maps access requests onto domain access objects by matching member names, and maps associated
 * domain objects onto responses.
 */
using AutoMapper;

using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.PrinoNex.Models.Requests.Security;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Mappings.Security;

public class ObjectAccessProfile : Profile {
    public ObjectAccessProfile() {
        _ = CreateMap<ObjectAccessRequest, ObjectAccess>();
        _ = CreateMap<ObjectAccessDatabaseRequest, DatabaseObjectAccess>();

        // CanBeAccessed is ignored, so it stays unset after this mapping.
        _ = CreateMap<AssociatedObject, AssociatedObjectResponse>()
        .ForMember(d => d.CanBeAccessed, o => o.Ignore());

    }
}
