using RENBEBEX.BOL.Domain.Options;
using RENBEBEX.DAL.Gateway.Entities.Options;
using System;

namespace RENBEBEX.DAL.Gateway.Repositories.Mappings.Options
{
    /// <summary>
    /// A AutoMapper <see cref="AutoMapper.Profile"/> which maps object instances of type <see cref="SiteCustomisationSetting"/> to <see cref="Logo"/>
    /// </summary>
    public class SiteLogoProfile : BaseAlriViobaseProfile
    {
        /// <summary>
        /// Create mapping for  <see cref="SiteCustomisationSetting"/>  to <see cref="Logo"/>
        /// </summary>
        public SiteLogoProfile()
        {
            CreateMap<SiteCustomisationSetting, Logo>()
                .ForMember(d => d.MimeType, o => o.MapFrom(s => s.sLogoImageMimeType))
                .ForMember(d => d.Content, o => o.MapFrom(s => s.oLogoImage != null ? Convert.ToBase64String(s.oLogoImage) : null));
        }
    }
}
