/*
 * Registers AutoMapper maps between gateway and database user entities, user requests, and user
 * responses and view models. All maps are declared in the constructor and take effect once the
 * profile is added to an AutoMapper configuration. The maps from requests to entities trim string
 * fields, and the map to responses turns offset timestamps into UTC DateTime values.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.DAL.Gateway.Entities.Users;
using RENBEBEX.PrinoNex.Models.Requests.Users;
using RENBEBEX.PrinoNex.Models.Responses.Contacts;
using RENBEBEX.PrinoNex.Models.Responses.Users;
using RENBEBEX.PrinoNex.Models.ViewModels.Users;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Mappings.Users
{
    public class UserProfile: Profile
    {
        public UserProfile()
        {
            // IsLockedOut is true only when lockout is enabled and LockoutEnd is still in the
            // future in UTC; an end time one minute ago gives false.
            this.CreateMap<AspNetUser, GatewayUser>()
                .ForMember(d => d.IsLockedOut, o => o.MapFrom(s => s.LockoutEnabled && s.LockoutEnd != null && s.LockoutEnd.Value.UtcDateTime > System.DateTime.UtcNow));

            // The pair is built directly from Id and Username, which gives lists keyed by Guid.
            this.CreateMap<GatewayUser,KeyValuePair<System.Guid, string>>()
                .ConstructUsing(s => new KeyValuePair<System.Guid, string>(s.Id, s.Username));

            // User and Role are ignored, so they must be set separately after mapping.
            this.CreateMap<UserRequest, UserDetails>()
                .ForMember(d => d.Password, o => o.MapFrom(s => s.Password.Trim()))
                .ForMember(d => d.PasswordConfirmation, o => o.MapFrom(s => s.PasswordConfirmation.Trim()))
                .ForMember(d => d.User, o => o.Ignore())
                .ForMember(d => d.Role, o => o.Ignore());

            // Id, LastActivityDate and Deactivated are ignored, so mapping a request never changes
            // them.
            this.CreateMap<UserRequest, GatewayUser>()
                .ForMember(d => d.FirstName, o => o.MapFrom(s => s.FirstName.Trim()))
                .ForMember(d => d.Surname, o => o.MapFrom(s => s.LastName.Trim()))
                .ForMember(d => d.Email, o => o.MapFrom(s => s.Email.Trim()))
                .ForMember(d => d.Username, o => o.MapFrom(s => s.UserName.Trim()))
                .ForMember(d => d.Comment, o => o.MapFrom(s => s.Comment.Trim()))
                .ForMember(d => d.Id, o => o.Ignore())
                .ForMember(d => d.LastActivityDate, o => o.Ignore())
                .ForMember(d => d.Deactivated, o => o.Ignore());

            this.CreateMap<DatabaseUser, KeyValuePair<int, string>>()
                .ConstructUsing(s => new KeyValuePair<int, string>(s.Id, s.Name));

            this.CreateMap<DatabaseUser, UserForContactResponse>();

            // Each date stays null when its source is null; otherwise it takes UtcDateTime, so
            // 10:00 at +02:00 becomes 08:00. Site is ignored.
            this.CreateMap<GatewayUser, UserResponse>()
                .ForMember(d => d.LastActivityDate, o => o.MapFrom(s => (s.LastActivityDate != null) ? (System.DateTime?)((System.DateTimeOffset)s.LastActivityDate).UtcDateTime : null))
                .ForMember(d => d.CreationDate, o => o.MapFrom(s => (s.CreateDate != null) ? (System.DateTime?)((System.DateTimeOffset)s.CreateDate).UtcDateTime : null))
                .ForMember(d => d.LastLoginDate, o => o.MapFrom(s => (s.LastLoginDate != null) ? (System.DateTime?)((System.DateTimeOffset)s.LastLoginDate).UtcDateTime : null))
                .ForMember(d => d.UserId, o => o.MapFrom(s => s.Id))
                .ForMember(d => d.Site, o => o.Ignore());

            this.CreateMap<GatewayUser, PersonalDetailsViewModel>();

            // The domain type is fully qualified because this profile class is also named
            // UserProfile.
            this.CreateMap<UserProfileRequest, RENBEBEX.BOL.Domain.Users.UserProfile>();
            this.CreateMap<RENBEBEX.BOL.Domain.Users.UserProfile, UserProfileResponse>();
        }
    }
}
