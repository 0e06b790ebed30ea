/*
 * Registers AutoMapper maps turning an obligation issuing authority into a selection response or
 * an Id/Name pair.
 */
using System.Collections.Generic;
using AutoMapper;
using RENBEBEX.BOL.Domain.Obligations;
using RENBEBEX.PrinoNex.Models.Responses.Obligations;

namespace RENBEBEX.PrinoNex.Mappings.Obligations;

public class IssuingAuthorityProfile : Profile
{
    public IssuingAuthorityProfile()
    {
        CreateMap<ObligationIssuingAuthority, IssuingAuthoritySelectionResponse>();
        // ConstructUsing is needed because KeyValuePair is immutable.
        CreateMap<ObligationIssuingAuthority, KeyValuePair<int, string>>()
                .ConstructUsing(s => new KeyValuePair<int, string>(s.Id, s.Name));
    }
}
