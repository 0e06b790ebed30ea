/*
 * AutoMapper profile converting dashboards, widgets, import summaries and report widget data
 * between domain objects and request or response models. Widget settings are held as JSON strings:
 * outgoing maps deserialize them into objects and the incoming map serializes them back. Mapping a
 * Dashboard to a key/value pair needs the caller to supply the current user's Guid in the mapping
 * context items.
 */
using AutoMapper;
using RENBEBEX.BOL.ClientData.Dashboards.ReportWidget;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Dashboards.ReportWidget;
using RENBEBEX.BOL.Domain.Importing;
using RENBEBEX.PrinoNex.Models.Requests.Dashboards;
using RENBEBEX.PrinoNex.Models.Responses.Dashboards;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using Newtonsoft.Json;

namespace RENBEBEX.PrinoNex.Mappings.Dashboards;

public class DashboardProfile : Profile
{
    /// <summary>
    /// Callers must put a Guid under this key in the mapping options' Items, or the cast in the
    /// pair map fails.
    /// </summary>
    public const string UserIdParameter = "UserId";
    public DashboardProfile()
    {
        // A dashboard the user doesn't own gets its owner appended, so "Sales" owned by "X"
        // becomes "Sales (X)"; the user's own dashboards show just the name.
        CreateMap<Dashboard, KeyValuePair<int, string>>()
            .ConstructUsing((s, context) => new KeyValuePair<int, string>(s.Id, (Guid)context.Items[UserIdParameter] == s.OwnerId ? s.Name : $"{s.Name} ({s.OwnerName})"));

        CreateMap<Dashboard, DashboardResponse>()
            .ForMember(d => d.UpdateInfo, m => m.MapFrom(s => new UpdateInformationResponse { Date = s.Updated, UserName = string.IsNullOrEmpty(s.UpdatedBy) ? string.Empty : s.UpdatedBy! }));

        // Ignored members are not set by this map, so when mapping onto an existing dashboard an
        // update request leaves them unchanged.
        CreateMap<UpdateDashboardRequest, Dashboard>()
            .ForMember(d => d.IsEditable, o => o.Ignore())
            .ForMember(d => d.OwnerName, o => o.Ignore())
            .ForMember(d => d.Updated, o => o.Ignore())
            .ForMember(d => d.Widgets, o => o.Ignore());

        // Dashboard Widgets
        CreateMap<DashboardWidget, WidgetResponse>()
            .ForMember(d => d.Settings, o => o.MapFrom<object>((s, d) => !string.IsNullOrEmpty(s.Settings) ? JsonConvert.DeserializeObject(s.Settings) : null))
            .ForMember(d => d.AdditionalSettings, o => o.MapFrom((s, d) => !string.IsNullOrEmpty(s.AdditionalSettings) ? JsonConvert.DeserializeObject(s.AdditionalSettings) : null));

        CreateMap<DashboardWidget, WidgetSettingsResponse>()
            .ForMember(d => d.Settings, o => o.MapFrom((s, d) => !string.IsNullOrEmpty(s.Settings) ? JsonConvert.DeserializeObject(s.Settings) : null));

        CreateMap<WidgetSettingsRequest, DashboardWidget>()
            .ForMember(d => d.DashboardId, o => o.Ignore())
            .ForMember(d => d.Settings, o => o.MapFrom((s, d) => s.Settings == null ? d.Settings : JsonConvert.SerializeObject(s.Settings)))
            .ForMember(d => d.DataWidgetId,
                o => o.MapFrom((s, d) => s.DataWidgetId.HasValue ? s.DataWidgetId : d.DataWidgetId));

        //Import
        CreateMap<ImportSummary, ImportSummaryResponse>();
        CreateMap<ImportSummaryItem, ImportSummaryItemResponse>();

        //ReportWidgetData
        CreateMap<ReportWidgetData, ReportWidgetDataResponse>();
        CreateMap<ReportWidgetItem, ReportWidgetItemResponse>();
        CreateMap<ReportWidgetItemRequest, ReportWidgetItem>();
    }
}
