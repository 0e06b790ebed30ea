/*
 * Sets up AutoMapper conversions for sample point log items: domain objects become response
 * models, and incoming request models become domain objects.
 */
using AutoMapper;
using RENBEBEX.PrinoNex.Models.Requests.SamplePoints;
using RENBEBEX.PrinoNex.Models.Responses.SamplePoints;
using BOL = RENBEBEX.BOL;

namespace RENBEBEX.PrinoNex.Mappings.SamplePoints;

public class SamplePointLogItemProfile : Profile
{
    public SamplePointLogItemProfile()
    {
        CreateMap<BOL.Domain.SamplePoints.SamplePointLogItem, SamplePointLogItemResponse>()
            .ForMember(d => d.UserDefinedValues, o => { o.MapFrom(s => s.UserDefinedValues); o.UseDestinationValue(); });

        CreateMap<SamplePointLogItemRequest, BOL.Domain.SamplePoints.SamplePointLogItem>()
            .ForMember(d => d.UserDefinedValues, o => { o.MapFrom(s => s.UserDefinedValues); o.UseDestinationValue(); });
    }
}
