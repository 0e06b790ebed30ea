/*
 * Registers an open generic map, so each PartialValueRequest<T> converts to PartialValue<T> with
 * the same type argument.
 */
using AutoMapper;

using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.PrinoNex.Models.Requests.Objects;

namespace RENBEBEX.PrinoNex.Mappings.Objects
{
    public class PartialProfile : Profile
    {
        public PartialProfile()
        {            
            CreateMap(typeof(PartialValueRequest<>), typeof(PartialValue<>));
        }
    }    
}
