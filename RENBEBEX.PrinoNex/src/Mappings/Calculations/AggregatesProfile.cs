/*
 * Registers AutoMapper conversions between aggregates and their API request and response models,
 * plus aggregate frequencies. Responses fold UpdateDate, UpdateUserId and UpdateUsername into one
 * nested UpdateInfo object. Requests fill the aggregate's Documents from the submitted
 * DocumentIds.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.PrinoNex.Models.Requests.Calculations;
using RENBEBEX.PrinoNex.Models.Responses.Calculations;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Mappings.Calculations
{
    public class AggregatesProfile : Profile
    {
        public AggregatesProfile()
        {
            CreateMap<Aggregate, AggregateResponse>()
                .ForMember(d => d.UpdateInfo, o => o.MapFrom(s => new UpdateInformationResponse()
                {
                    Date = s.UpdateDate,
                    UserId = s.UpdateUserId,
                    UserName = s.UpdateUsername
                }));
            CreateMap<AggregateRequest, Aggregate>()
                .ForMember(d => d.Documents, o =>
                {
                    o.MapFrom(s => s.DocumentIds);
                    // Keeps the Documents collection already on the destination Aggregate instead
                    // of assigning a new one when mapping onto an existing object.
                    o.UseDestinationValue();
                });


            CreateMap<AggregateFrequency, AggregateFrequencyResponse>();
        }
    }
}
