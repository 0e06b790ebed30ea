/*
 * Sets up AutoMapper conversions between data-qualifier domain objects and API models: domain to
 * response, filtered domain to filtered response, and request back to domain.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.DataQualifiers;
using RENBEBEX.PrinoNex.Models.Requests.DataQualifiers;
using RENBEBEX.PrinoNex.Models.Responses.DataQualifiers;
using RENBEBEX.PrinoNex.Models.Responses.Objects;


namespace RENBEBEX.PrinoNex.Mappings.DataQualifiers;

public class DataQualifierProfile : Profile
{
    public DataQualifierProfile()
    {
        // Folds the three flat update fields into one nested UpdateInfo object. Other members map
        // by matching names.
        CreateMap<DataQualifier, DataQualifierResponse>()
            .ForMember(d => d.UpdateInfo, o => o.MapFrom(s => new UpdateInformationResponse
            {
                Date = s.UpdateDate,
                UserId = s.UpdateUserId,
                UserName = s.UpdateUsername
            }));
        CreateMap<FilteredDataQualifier, FilteredDataQualifierResponse>();
        // The update fields are ignored, so mapping a request leaves them at their existing or
        // default values.
        CreateMap<DataQualifierRequest, DataQualifier>()
            .ForMember(d => d.UpdateDate, o => o.Ignore())
            .ForMember(d => d.UpdateUserId, o => o.Ignore())
            .ForMember(d => d.UpdateUsername, o => o.Ignore());
    }
}
