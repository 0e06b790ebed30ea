/*
 * Defines how selections, folders, summaries, export details, data points and date ranges convert
 * between request, domain and response models. Both selection maps handle site group IDs the same
 * way. Selection and summary responses build the same update-information object from three flat
 * update fields. Members not configured here map by matching name.
 */
using System.Collections.Generic;
using AutoMapper;
using RENBEBEX.PrinoNex.Models.Requests.Selections;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Selections;
using SelectionRequestReal = RENBEBEX.PrinoNex.Models.Requests.Selections.SelectionRequest;
using SelectionReal = RENBEBEX.BOL.Domain.Selections.Selection;

namespace RENBEBEX.PrinoNex.Mappings.Selections {
    public class SelectionProfile : Profile {
        public SelectionProfile()
        {
            // Map standalone selections
            CreateMap<SelectionReal, SelectionResponse>()
                .ForMember(d => d.SiteGroupIds,
                    o =>
                    {
                        // Keeps the destination's existing site group collection and fills it from
                        // the source rather than assigning a new collection.
                        o.UseDestinationValue();
                        o.MapFrom(s => s.SiteGroupIds);
                    })
                .ForMember(d => d.UpdateInfo,
                    o => { o.MapFrom(s => new UpdateInformationResponse {Date = s.UpdatedDate, UserId = s.UpdateUserId, UserName = s.UpdateUsername}); }
                );

            // When a request is mapped onto an existing domain selection, that selection's site
            // group collection instance is kept and refilled from the request.
            CreateMap<SelectionRequestReal, SelectionReal>()
                .ForMember(d => d.SiteGroupIds,
                    o =>
                    {
                        o.UseDestinationValue();
                        o.MapFrom(s => s.SiteGroupIds);
                    });

            // The pair is built through its constructor because a KeyValuePair is read-only; for
            // example, Id 7 and Name "Sales" give (7, "Sales").
            CreateMap<SelectionReal, KeyValuePair<int, string>>().ConstructUsing(selection => new KeyValuePair<int, string>(selection.Id, selection.Name));

            CreateMap<BOL.Domain.Selections.SelectionFolder, SelectionFolderResponse>()
                .ForMember(d => d.ArePrivate, o => { o.MapFrom(s => s.ArePrivateSelections); })
                .ForMember(d => d.Selections, o => { o.MapFrom(s => s.Selections); });

            CreateMap<BOL.Domain.Selections.ExportDetails, ExportDetailsResponse>();
            CreateMap<BOL.Domain.Selections.ExportFormat, ExportFormatResponse>();

            CreateMap<BOL.Domain.Selections.SelectionSummary, SelectionSummaryResponse>()
                .ForMember(d => d.UpdateInfo,
                    o => { o.MapFrom(s => new UpdateInformationResponse {Date = s.UpdatedDate, UserId = s.UpdateUserId, UserName = s.UpdateUsername}); });

            // Data point request to datum
            CreateMap<DataPointRequest, BOL.Domain.Data.Datum>().ForMember(d => d.EndDate, o => o.MapFrom(s => s.Date));
            // Only the older request type needs Date renamed to EndDate, while this one maps
            // entirely by name.
            CreateMap<DataPointRequestNew, BOL.Domain.Data.Datum>();
            CreateMap<BOL.Domain.Data.DatumHistory, BOL.Domain.Data.Datum>();

            // Selection dates
            CreateMap<BOL.Domain.Selections.SelectionDateRange, SelectionDateRangeResponse>();
        }
    }
}
