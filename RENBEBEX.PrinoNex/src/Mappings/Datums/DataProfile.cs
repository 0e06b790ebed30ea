/*
 * Registers AutoMapper rules that turn datum domain objects into responses and turn a bulk edit
 * request into a BulkEdit. Most maps run by property-name convention.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Data;
using RENBEBEX.PrinoNex.Models.Responses.Datum;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Mappings.Datums
{
    public class DataProfile : Profile
    {
        public DataProfile()
        {
            CreateMap<BOL.Domain.Variables.VariableValidationRules, VariableValidationRulesResponse>();

            // A null StatusId becomes 0 through GetValueOrDefault, so such a row maps to the
            // Status member whose value is 0.
            CreateMap<DatumHistory, DatumHistoryResponse>()
                .ForMember(d => d.Status, o => o.MapFrom(s => (BOL.Domain.Enums.Objects.Status)s.StatusId.GetValueOrDefault()))
                .ForMember(d => d.UpdateInfo, o => o.MapFrom(s => new UpdateInformationResponse
                {
                    UserId = s.UpdateUserID,
                    UserName = s.UpdateUser,
                    Date = s.UpdateDate
                }));

            CreateMap<DuplicateDatum, DuplicateDatumResponse>();

            CreateMap<Models.Requests.Datum.BulkEditRequest, BulkEdit>()
                .ForMember(d => d.Ids, o =>
                {
                    // Ids are mapped into the BulkEdit's existing collection instance rather than
                    // replacing it.
                    o.UseDestinationValue();
                    o.MapFrom(s => s.Ids);
                });
        }
    }
}
