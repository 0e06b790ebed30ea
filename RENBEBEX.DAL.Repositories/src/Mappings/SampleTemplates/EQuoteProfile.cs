/*
 * Maps an e-quote database result either to a list item or to a full EQuote, where the full map
 * reuses every list-item rule through IncludeBase and adds only the data source id.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.DAL.Results.SampleTemplates;

namespace RENBEBEX.DAL.Repositories.Mappings.SampleTemplates
{
    public class EQuoteProfile : BaseAlriViobaseProfile
    {
        public EQuoteProfile()
        {
            CreateMap<EQuoteResult, EQuoteListItem>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lEQuoteID))
                .ForMember(d => d.AppliedOn, o => o.MapFrom(s => s.dtApplied))
                .ForMember(d => d.UploadedOn, o => o.MapFrom(s => s.dtUploaded))
                .ForMember(d => d.Code, o => o.MapFrom(s => s.sEQuoteCode))
                .ForMember(d => d.FileId, o => o.MapFrom(s => s.lEmbeddedFileID))
                .ForMember(d => d.Number, o => o.MapFrom(s => s.sEQuoteNumber))
                .ForMember(d => d.UpdatedOn, o => o.MapFrom(s => s.dtApplied.HasValue ? s.dtApplied : s.dtUploaded))
                .ForMember(d => d.ImportStatus, o => o.MapFrom(s => (BOL.Domain.Enums.SampleTemplates.EQuoteStatus)s.yEQuoteStatus));

            CreateMap<EQuoteResult, EQuote>()
                .IncludeBase<EQuoteResult, EQuoteListItem>()
                .ForMember(d => d.DataSourceId, o => o.MapFrom(s => s.lSourceID));
        }
    }
}
