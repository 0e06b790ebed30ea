using RENBEBEX.BOL.Domain.Enums.Options;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.DAL.Gateway.Entities.Users;

namespace RENBEBEX.DAL.Gateway.Repositories.Mappings.Users
{
    /// <summary>
    ///A AutoMapper <see cref="AutoMapper.Profile"/> which maps object instances of type <see cref="tblUserPersonalSetting"/> to <see cref="UserPersonalSettings"/>
    ///</summary>
    public class UserPersonalSettingsProfile : BaseAlriViobaseProfile
    {
        /// <summary>
        /// Create mapping for  <see cref="tblUserPersonalSetting"/>  to <see cref="UserPersonalSettings"/>
        /// </summary>
        public UserPersonalSettingsProfile()
        {
            // The cast to a nullable enum keeps a missing home page as null instead of forcing a
            // default; any stored number outside the enum still passes through unchecked.
            CreateMap<tblUserPersonalSetting, UserPersonalSettings>()
                .ForMember(d => d.HomePage, o => o.MapFrom(s => (HomePage?)s.lHomePageID));
        }
    }
}
