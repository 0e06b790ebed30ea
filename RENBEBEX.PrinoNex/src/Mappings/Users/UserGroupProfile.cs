/*
 * Defines AutoMapper maps for user groups: a group becomes an id-name pair or a response with
 * roles as id-name pairs, and a save request becomes a domain group.
 */
using AutoMapper;

using RENBEBEX.BOL.Domain.UserGroups;
using RENBEBEX.PrinoNex.Models.Requests.Users;
using RENBEBEX.PrinoNex.Models.Responses.Users;

namespace RENBEBEX.PrinoNex.Mappings.Users;

public class UserGroupProfile : Profile
{
    public UserGroupProfile()
    {
        this.CreateMap<UserGroup, KeyValuePair<int, string>>()
            .ConstructUsing(s => new KeyValuePair<int, string>(s.Id, s.Name));

        this.CreateMap<UserGroup, UserGroupResponse>()
            .ForMember(d => d.Roles, o => o.MapFrom(s => s.Roles.Select(r => new KeyValuePair<Guid, string>(r.Id, r.Name))));

        this.CreateMap<UserGroupSaveRequest, UserGroup>()
            .ForMember(d => d.Guid, o => o.MapFrom(s => s.Guid ?? Guid.NewGuid()))
            .ForMember(d => d.Databases, o => o.MapFrom(s => s.Databases.Select(x => new KeyValuePair<int, string>(x.Key, x.Value ?? string.Empty))))
            .ForMember(d => d.Roles, o => o.MapFrom(s => s.Roles.Select(x => new BOL.Domain.Security.Role() { Id = x.Key, Name = x.Value ?? string.Empty })))
            .ForMember(d => d.Users, o => o.MapFrom(s => s.Users.Select(x => new KeyValuePair<Guid, string>(x.Key, x.Value ?? string.Empty))));
    }
}
