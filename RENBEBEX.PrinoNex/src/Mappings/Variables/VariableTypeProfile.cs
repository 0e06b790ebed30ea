/*
 * Lets AutoMapper turn a variable type into a read-only key-value pair, built by constructor, of
 * its type id and type text.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Variables;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Mappings.Variables
{
    public class VariableTypeProfile : Profile
    {
        public VariableTypeProfile()
        {
            CreateMap<VariableType, KeyValuePair<int, string>>()
                .ConstructUsing(x => new KeyValuePair<int, string>(x.TypeId, x.Type));
        }
    }
}
