/*
 * Lets AutoMapper turn a VariableType into a KeyValuePair of TypeId and Type; ConstructUsing
 * builds it directly because KeyValuePair has no settable members.
 */
using System.Collections.Generic;
using AutoMapper;
using RENBEBEX.BOL.Domain.Variables;

namespace RENBEBEX.PrinoNex.Mappings.ObjectManagement
{
    public class VariableTypeProfile : Profile
    {
        public VariableTypeProfile()
        {
            //Map from Group to Valid options
            this.CreateMap<VariableType, KeyValuePair<int, string>>()
                .ConstructUsing(x => new KeyValuePair<int, string>(x.TypeId, x.Type));
        }

    }
}
