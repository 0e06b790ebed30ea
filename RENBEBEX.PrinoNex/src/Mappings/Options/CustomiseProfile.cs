/*
 * Registers AutoMapper maps from the logo domain objects to their response models, and from logo
 * request models back to domain logos.
 */
using AutoMapper;

namespace RENBEBEX.PrinoNex.Mappings.Options
{
    public class CustomiseProfile : BaseDatabaseProfile
    {
        public CustomiseProfile()
        {
            CreateMap<BOL.Domain.Options.Logos, Models.Responses.Options.SiteLogosResponse>();
            CreateMap<BOL.Domain.Options.Logo, Models.Responses.Options.LogoResponse>();

            CreateMap<Models.Requests.Options.LogoRequest, BOL.Domain.Options.Logo>();

        }
    }
}
