/*
 * One open-generic AutoMapper map, so PartialValueRequest of any type argument maps to the domain
 * PartialValue of that same argument.
 */
using AutoMapper;
using RENBEBEX.PrinoNex.Models.Api.Request;
using RENBEBEX.PrinoNex.Models.Requests.Objects;

namespace RENBEBEX.PrinoNex.Mappings
{
    public class PartialProfile : Profile
    {
        public PartialProfile ()
        {
            CreateMap(typeof(PartialValueRequest<>), typeof(RENBEBEX.BOL.Domain.PartialValue<>));
        }
    }
}
