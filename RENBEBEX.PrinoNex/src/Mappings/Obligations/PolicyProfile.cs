/*
 * Registers AutoMapper maps from Policy and BusinessArea to their response types, matching members
 * by name with no custom rules.
 */
using AutoMapper;
using RENBEBEX.PrinoNex.Models.Responses.Obligations;
using RENBEBEX.BOL.ClientData.Obligations;
using RENBEBEX.BOL.Domain.Obligations;

namespace RENBEBEX.PrinoNex.Mappings.Obligations
{
    public class PolicyProfile : Profile
    {
        public PolicyProfile() 
        {

            this.CreateMap<Policy, PolicyResponse>();
            this.CreateMap<BusinessArea, BusinessAreaResponse>();
 
        }
    }
}
