/*
 * Maps domain e-quote objects to response models, with list items copied by matching member names.
 */
using System.Linq.Expressions;
using AutoMapper;
using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.PrinoNex.Models.Requests.SampleTemplates;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.SampleTemplates;

namespace RENBEBEX.PrinoNex.Mappings.SampleTemplates
{
    public class EQuoteProfile : Profile
    {
        public EQuoteProfile()
        {
            CreateMap<EQuoteListItem, EQuoteListItemResponse>();
            // The update members here are named UpdatedOn, UpdateUserID and UpdateUser, and they
            // are gathered into a nested UpdateInfo.
            CreateMap<EQuote, EQuoteResponse>()
                .ForMember(d => d.UpdateInfo, s => s.MapFrom(s => new UpdateInformationResponse
                {
                    Date = s.UpdatedOn,
                    UserId = s.UpdateUserID,
                    UserName = s.UpdateUser,
                }));
        }
    }
}
