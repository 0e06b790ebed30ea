/*
 * Maps databases to select-list items, using the name as the visible text and the id as the
 * submitted value.
 */
using AutoMapper;

using RENBEBEX.BOL.Domain.Databases;

using Microsoft.AspNetCore.Mvc.Rendering;

namespace RENBEBEX.PrinoNex.Mappings.Security;

public class LoginProfile : Profile {
    /// <summary>
    /// Disabled, Group and Selected are ignored, so this map never sets them.
    /// </summary>
    public LoginProfile() => CreateMap<Database, SelectListItem>()
        .ForMember(d => d.Text, o => o.MapFrom(s => s.Name))
        .ForMember(d => d.Value, o => o.MapFrom(s => s.Id))
        .ForMember(d => d.Disabled, o => o.Ignore())
        .ForMember(d => d.Group, o => o.Ignore())
        .ForMember(d => d.Selected, o => o.Ignore());
}
