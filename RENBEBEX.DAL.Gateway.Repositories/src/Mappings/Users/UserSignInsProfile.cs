using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.DAL.Gateway.Entities.Users;
using RENBEBEX.DAL.Gateway.Results.Users;

namespace RENBEBEX.DAL.Gateway.Repositories.Mappings.Users
{
    /// <summary>
    /// A AutoMapper <see cref="AutoMapper.Profile"/> which maps object instances of type  <see cref="UserSignInResult"/> to <see cref="UserSignIn"/>
    /// </summary>
    public class UserSignInsProfile : BaseAlriViobaseProfile
    {
        /// <summary>
        /// Create mapping for  <see cref="UserSignInResult"/>  to <see cref="UserSignIn"/>
        /// </summary>
        public UserSignInsProfile()
        {
            // These two names differ from the destination after prefix stripping (Id, SignIn), so
            // they need explicit mapping or would stay at their defaults.
            CreateMap<UserSignInResult, UserSignIn>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lUserSignInId))
                .ForMember(d => d.SignInDate, o => o.MapFrom(s => s.dtSignIn));
        }
    }
}
