/*
 * Configures AutoMapper maps in both directions between the domain Construction and its request
 * and response models, with UserDefinedValues mapped explicitly in each direction.
 */
using AutoMapper;
using RENBEBEX.PrinoNex.Models.Requests.SamplePoints;
using RENBEBEX.PrinoNex.Models.Responses.SamplePoints;
using BOL = RENBEBEX.BOL;

namespace RENBEBEX.PrinoNex.Mappings.SamplePoints;

public class ConstructionProfile : Profile
{
    public ConstructionProfile()
    {
        CreateMap<BOL.Domain.SamplePoints.Construction, ConstructionResponse>()
            .ForMember(d => d.UserDefinedValues, o => { o.MapFrom(s => s.UserDefinedValues); o.UseDestinationValue(); });

        CreateMap<ConstructionRequest, BOL.Domain.SamplePoints.Construction>()
            .ForMember(d => d.UserDefinedValues, o => { o.MapFrom(s => s.UserDefinedValues); o.UseDestinationValue(); });
    }
}
