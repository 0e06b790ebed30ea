/*
 * Maps the domain Preservative to its response model in one direction only, with no request
 * mapping.
 */
using System.Linq.Expressions;
using AutoMapper;
using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.PrinoNex.Models.Requests.SampleTemplates;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.SampleTemplates;

namespace RENBEBEX.PrinoNex.Mappings.SampleTemplates
{
    public class PreservativeProfile : Profile
    {
        public PreservativeProfile()
        {
            // UpdateInfo is built from the flat UpdateDate, UpdateUserId and UpdateUsername
            // members, and the other members map by matching names.
            CreateMap<Preservative, PreservativeResponse>()
              .ForMember(d => d.UpdateInfo, s => s.MapFrom(s => new UpdateInformationResponse
              {
                  Date = s.UpdateDate,
                  UserId = s.UpdateUserId,
                  UserName = s.UpdateUsername,
              }));
        }
    }
}
