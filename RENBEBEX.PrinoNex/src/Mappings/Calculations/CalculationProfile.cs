/*
 * Registers AutoMapper maps between calculation requests, domain calculation types and response
 * models. Calculations, parameter values, orders and recalculation parameters are mapped in both
 * directions. Most maps pair members by name. The calculation maps also reuse existing document
 * collections and build a nested update-information object.
 */
using System.Collections.Generic;
using AutoMapper;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.PrinoNex.Models.Requests.Calculations;
using RENBEBEX.PrinoNex.Models.Responses.Calculations;
using RENBEBEX.PrinoNex.Models.Responses.Documents;

namespace RENBEBEX.PrinoNex.Mappings.Calculations
{
    public class CalculationProfile : Profile
    {
        public CalculationProfile()
        {

            CreateMap<CalculationListItem, CalculationListItemResponse>();

            // Lets a list item be mapped to a key/value pair built only from Id and Name, so Id 4
            // and Name "Base" give the pair (4, "Base").
            CreateMap<CalculationListItem, KeyValuePair<int, string>>()
                .ConstructUsing(s => new KeyValuePair<int, string>(s.Id, s.Name));

            CreateMap<PredefinedCalculationType, PredefinedCalculationTypeResponse>();

            CreateMap<PredefinedCalculationTypeParameter, PredefinedCalculationTypeParameterResponse>();

            CreateMap<ValidateCalculationResult, ValidateCalculationResponse>();

            // Documents are mapped into the response's existing collection, and UpdateInfo gathers
            // the flat UpdateDate, UpdateUserId and UpdateUsername fields into one nested object.
            CreateMap<Calculation, CalculationResponse>()
                .ForMember(d => d.Documents, o =>
                {
                    o.MapFrom(s => s.Documents);
                    o.UseDestinationValue();
                })
                .ForMember(d => d.UpdateInfo, o => o.MapFrom(s => new Models.Responses.Objects.UpdateInformationResponse
                {
                    Date = s.UpdateDate,
                    UserId = s.UpdateUserId,
                    UserName = s.UpdateUsername
                }));

            // The request carries only document ids, so AutoMapper must turn each id into an
            // element of Documents and add it to the calculation's existing collection instead of
            // replacing it.
            CreateMap<CalculationRequest, Calculation>()
                .ForMember(d => d.Documents, o =>
                {
                    o.MapFrom(s => s.DocumentIds);
                    o.UseDestinationValue();
                });

            CreateMap<PredefinedCalculationParameterValue, CalculationParameterValueResponse>();

            CreateMap<CalculationParameterValueRequest, PredefinedCalculationParameterValue>();

            CreateMap<CalculationLog, CalculationLogResponse>();

            CreateMap<CalculationOrder, CalculationOrderResponse>();

            CreateMap<CalculationOrderRequest, CalculationOrder>();

            CreateMap<Models.Requests.Calculations.CalculationRecalculateParametersRequest, CalculationRecalculateParameters>();

            // These domain types live in the Data namespace, which is not imported here, so their
            // names are written in full.
            CreateMap<RENBEBEX.BOL.Domain.Data.CalculationRoot, CalculationRootResponse>();
            CreateMap<RENBEBEX.BOL.Domain.Data.CalculationChild, CalculationChildResponse>();
        }
    }
}
