/*
 * Defines the AutoMapper rules for data source families: request to domain entity when saving, and
 * domain entity to response when returning. On the way out, the entity's three update fields are
 * gathered into one UpdateInformationResponse.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.DataSources;
using RENBEBEX.PrinoNex.Models.Responses.DataSources;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Mappings.DataSources
{
    public class DataSourceFamilyProfile : BaseParameterProfile
    {
        public DataSourceFamilyProfile()
        {
            // Audit fields and Status are ignored, so a request never sets them; when mapping onto
            // an existing entity they keep their current values.
            CreateMap<Models.Requests.DataSources.DataSourceFamilyRequest, DataSourceFamily>()
                .ForMember(d => d.UpdateUserId, o => o.Ignore())
                .ForMember(d => d.Updated, o => o.Ignore())
                .ForMember(d => d.UpdateUsername, o => o.Ignore())
                .ForMember(d => d.Status, o => o.Ignore())
                .ForMember(d => d.DataSources, o =>
                {
                    o.MapFrom(s => s.DataSources);
                    // Keeps the destination's existing DataSources collection instance and fills
                    // it, instead of assigning a new collection.
                    o.UseDestinationValue();
                });

            CreateMap<DataSourceFamily, DataSourceFamilyResponse>()
                .ForMember(d => d.UpdateInfo, o => o.MapFrom(s => new UpdateInformationResponse { Date = s.Updated, UserId = s.UpdateUserId, UserName = s.UpdateUsername }))
                .ForMember(d => d.DataSources, o =>
                {
                    o.MapFrom(s => s.DataSources);
                    o.UseDestinationValue();
                });
        }
    }
}
