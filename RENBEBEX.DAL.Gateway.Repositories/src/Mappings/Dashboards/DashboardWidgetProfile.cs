/*
 * AutoMapper setup for dashboard widgets. It maps both the widget table entity and the widget
 * query result to the domain DashboardWidget, and widget shortcut rows to ReportWidgetItem. Only
 * members whose source names differ are configured here.
 */
using RENBEBEX.BOL.ClientData.Dashboards.ReportWidget;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Enums.Dashboards;
using RENBEBEX.DAL.Gateway.Entities.Dashboards;
using RENBEBEX.DAL.Gateway.Results.Dashboards;

namespace RENBEBEX.DAL.Gateway.Repositories.Mappings.Dashboards
{
    public class DashboardWidgetProfile : BaseAlriViobaseProfile
    {
        public DashboardWidgetProfile()
        {
            // Only the key, settings text and update frequency are renamed. IsSetup and WidgetType
            // are not configured on this map, so they are filled only if names match.
            this.CreateMap<tblDashboardWidget, DashboardWidget>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lDashboardWidgetId))
                .ForMember(d => d.Settings, o => o.MapFrom(s => s.sSetting))
                .ForMember(d => d.UpdateFrequencyInMinutes, o => o.MapFrom(s => s.lUpdateFrequencyMinutes))
                ;

            // WidgetType is a plain enum cast of lWidgetTypeId, so an id of 3 becomes
            // (WidgetType)3 even when no named member has that value.
            this.CreateMap<DashboardWidgetResult, DashboardWidget>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lDashboardWidgetId))
                .ForMember(d => d.IsSetup, o => o.MapFrom(s => s.bSetup))
                .ForMember(d => d.UpdateFrequencyInMinutes, o => o.MapFrom(s => s.lUpdateFrequencyMinutes))
                .ForMember(d => d.Settings, o => o.MapFrom(s => s.sSetting))
                .ForMember(d => d.WidgetType, o => o.MapFrom(s => (WidgetType)s.lWidgetTypeId))
                ;

            // Only the shortcut key is renamed; all other ReportWidgetItem members are filled by
            // name.
            this.CreateMap<tblWidgetShortcutData, ReportWidgetItem>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lShortcutDataId))
                ;
        }
    }
}
