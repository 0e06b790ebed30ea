/*
 * Registers AutoMapper conversions for translation grids and their data entries. Outgoing grids
 * fold UpdateDate, UpdateUserId and UpdateUsername into a nested UpdateInfo object. The other maps
 * rely on AutoMapper matching properties by name.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Calculations;
using RENBEBEX.PrinoNex.Models.Requests.Calculations;
using RENBEBEX.PrinoNex.Models.Responses.Calculations;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Mappings.Calculations
{
    public class TranslationGridProfile : Profile
    {
        public TranslationGridProfile()
        {
            CreateMap<TranslationGrid, TranslationGridResponse>()
                .ForMember(d => d.UpdateInfo, o => o.MapFrom(s => new UpdateInformationResponse()
                {
                    Date = s.UpdateDate,
                    UserId = s.UpdateUserId,
                    UserName = s.UpdateUsername
                }));
            CreateMap<TranslationGridRequest, TranslationGrid>();
            // Lets AutoMapper convert any member of type TranslationGridData when a grid is
            // mapped, because each nested type needs its own registered map.
            CreateMap<TranslationGridData, TranslationGridDataResponse>();
            CreateMap<TranslationGridDataRequest, TranslationGridData>();
        }
    }
}
