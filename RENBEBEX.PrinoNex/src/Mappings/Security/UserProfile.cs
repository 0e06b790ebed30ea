/*
 * Registers AutoMapper maps between user entities, incoming user requests and outgoing response
 * models. Each map is set up once, when the constructor runs as the profile is added to a mapper
 * configuration. The maps trim incoming text, derive lock and active flags, and turn offsets into
 * UTC dates. Members marked ignored are left for other code to fill.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Users;
using System.Collections.Generic;
using System;
using RENBEBEX.PrinoNex.Models.Api.Response.Users;
using RENBEBEX.PrinoNex.Models.Api.Request.Users;
using RENBEBEX.PrinoNex.Models.Profile;

namespace RENBEBEX.PrinoNex.Mappings.Security
{
    public class UserProfile : Profile
    {
        public UserProfile()
        {
            // Locked out only when lockout is enabled, an end is set and that end is still ahead;
            // an end one hour from now gives true, an end already past gives false.
            CreateMap<AspNetUser, GatewayUser>()
                .ForMember(d => d.IsLockedOut, (o) => o.MapFrom(s => s.LockoutEnabled && s.LockoutEnd != null && s.LockoutEnd.Value.UtcDateTime > DateTime.UtcNow));
            // Reduces a user to an Id and Username pair.
            CreateMap<GatewayUser, KeyValuePair<Guid, string>>()
                .ConstructUsing(user =>
                    new KeyValuePair<Guid, string>(
                        user.Id,
                        user.Username
                    )
                );

            // Trimming means surrounding spaces never count as password characters; User and Role
            // stay unset here.
            CreateMap<UsersGeneralDetailsRequest, UserDetails>()
                .ForMember(d => d.Password, (o) => o.MapFrom(s => s.Password.Trim()))
                .ForMember(d => d.PasswordConfirmation, (o) => o.MapFrom(s => s.PasswordConfirmation.Trim()))
                .ForMember(d => d.User, (o) => o.Ignore())
                .ForMember(d => d.Role, (o) => o.Ignore());


            // Id, LastActivityDate and Deactivated are ignored, so a request never sets them.
            CreateMap<UsersGeneralDetailsRequest, GatewayUser>()
                .ForMember(d => d.FirstName, (o) => o.MapFrom(s => s.FirstName.Trim()))
                .ForMember(d => d.Surname, (o) => o.MapFrom(s => s.LastName.Trim()))
                .ForMember(d => d.Email, (o) => o.MapFrom(s => s.Email.Trim()))
                .ForMember(d => d.Username, (o) => o.MapFrom(s => s.UserName.Trim()))
                .ForMember(d => d.Comment, (o) => o.MapFrom(s => s.Comment.Trim()))
                .ForMember(d => d.Surname, (o) => o.MapFrom(s => s.LastName.Trim()))
                .ForMember(d => d.Id, (o) => o.Ignore())
                .ForMember(d => d.LastActivityDate, (o) => o.Ignore())
                .ForMember(d => d.Deactivated, (o) => o.Ignore());

            // Reduces a user to an Id and Name pair.
            CreateMap<DatabaseUser, KeyValuePair<int, string>>()
                .ConstructUsing(s =>
                    new KeyValuePair<int, string>(
                        s.Id,
                        s.Name
                    )
                );

            CreateMap<DatabaseUser, RENBEBEX.PrinoNex.Models.Api.Response.Contacts.UserForContactResponse>();


            // IsActive is the inverse of Deactivated; IsWinAuthUser and IsLastAdmin keep their
            // defaults from this map.
            CreateMap<GatewayUser, UsersStateDetailsResponse>()
                .ForMember(d => d.IsActive, (o) => o.MapFrom(s => !s.Deactivated))
                .ForMember(d => d.IsLocked, (o) => o.MapFrom(s => s.IsLockedOut))
                .ForMember(d => d.IsWinAuthUser, (o) => o.Ignore())
                .ForMember(d => d.IsLastAdmin, (o) => o.Ignore());

            // Each offset becomes its UTC DateTime, e.g. 10:00 at +02:00 gives 08:00, and null
            // stays null.
            CreateMap<GatewayUser, UserResponse>()
                .ForMember(d => d.LastActivityDate, (o) => o.MapFrom(s => s.LastActivityDate != null ? s.LastActivityDate.Value.UtcDateTime : (DateTime?)null))
                .ForMember(d => d.CreationDate, (o) => o.MapFrom(s => s.CreateDate != null ? s.CreateDate.Value.UtcDateTime : (DateTime?)null))
                .ForMember(d => d.LastLoginDate, (o) => o.MapFrom(s => s.LastLoginDate != null ? s.LastLoginDate.Value.UtcDateTime : (DateTime?)null))
                .ForMember(d => d.Site, (o) => o.Ignore());

            // Profile
            CreateMap<GatewayUser, PersonalDetailsViewModel>();


        }
    }
}
