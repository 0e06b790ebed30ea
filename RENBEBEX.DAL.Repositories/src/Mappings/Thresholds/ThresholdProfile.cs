/*
 * Registers AutoMapper maps that turn threshold data-layer results and entities into domain
 * thresholds, visit thresholds, threshold limits, folders and id/name pairs. Every map is declared
 * in the constructor, and destination members not configured here are matched to source members by
 * name.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.DAL.Results.Thresholds;
using RENBEBEX.DAL.Results.MonitoringSchedules;
using System.Collections.Generic;
using System.Globalization;
using RENBEBEX.DAL.Entities.Thresholds;

namespace RENBEBEX.DAL.Repositories.Mappings.Thresholds
{
    public class ThresholdProfile: BaseAlriViobaseProfile
    {
        public ThresholdProfile()
        {
            // Nullable "all" flags collapse to false when null, and a null status becomes the enum
            // value for 0. UpdateUsername has no source member, so it is ignored and left unset;
            // this also keeps configuration validation from reporting it as unmapped.
            CreateMap<LoadThresholdResult, RENBEBEX.BOL.Domain.Thresholds.Threshold>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lThresholdID))
                .ForMember(d => d.AllDataQualifiers, o => o.MapFrom(s => s.bAllDataQualifiers.GetValueOrDefault()))
                .ForMember(d => d.AllSamplePoints, o => o.MapFrom(s => s.bAllSamplePoints.GetValueOrDefault()))
                .ForMember(d => d.AllSampleTypes, o => o.MapFrom(s => s.bAllSampleTypes.GetValueOrDefault()))
                .ForMember(d => d.AllDataSources, o => o.MapFrom(s => s.bAllSources.GetValueOrDefault()))
                .ForMember(d => d.AllVariables, o => o.MapFrom(s => s.bAllVariables.GetValueOrDefault()))
                .ForMember(d => d.Preset, o => o.MapFrom(s => s.bPreset))
                .ForMember(d => d.Status, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Infrastructure.StatusState)s.lStatusID.GetValueOrDefault()))
                .ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.dtUpdate))
                .ForMember(d => d.UpdateUserId, o => o.MapFrom(s => s.lUpdateUserID))
                .ForMember(d => d.UpdateUsername, o => o.Ignore());

            // Limits arrive as strings: null, empty or whitespace give a null limit, and anything
            // else is parsed with the invariant culture, so "12.5" becomes 12.5m on any server
            // locale. Non-numeric text throws a FormatException while mapping. The operator code
            // is cast straight to the enum with no range check, so an unknown code yields an
            // undefined enum value.
            CreateMap<usp_Visit_thresholds_Result, VisitThreshold>()
                .ForMember(d => d.LowerLimit, o => o.MapFrom(s => string.IsNullOrWhiteSpace(s.Level_Lower_Limit) ? (decimal?)null : decimal.Parse(s.Level_Lower_Limit, CultureInfo.InvariantCulture)))
                .ForMember(d => d.UpperLimit, o => o.MapFrom(s => string.IsNullOrWhiteSpace(s.Level_Upper_Limit) ? (decimal?)null : decimal.Parse(s.Level_Upper_Limit, CultureInfo.InvariantCulture)))
                .ForMember(d => d.ThresholdName, o => o.MapFrom(s => s.Threshold_Name))
                .ForMember(d => d.ComparisonOperator, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Thresholds.ComparisonOperator)s.Level_Comparison_Operator));

            // Importance is a raw numeric cast into BreachImportance, so codes outside the enum
            // are kept as undefined values rather than rejected.
            CreateMap<ThresholdLimitResult, ThresholdLimit>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lThresholdExceedanceID))
                .ForMember(d => d.RuleName, o => o.MapFrom(s => s.sThresholdRuleName))
                .ForMember(d => d.IsExceedance, o => o.MapFrom(s => s.bExceedance))
                .ForMember(d => d.IsBreach, o => o.MapFrom(s => s.bThresholdBreach))
                .ForMember(d => d.BreachImportance, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Thresholds.BreachImportance)s.lImportance))
                .ForMember(d => d.IsIndirectBreach, o => o.MapFrom(s => s.bIndirectBreach));

            // Uses the same member rules as the LoadThresholdResult map above. Keep the two in
            // step so a domain threshold looks the same whichever source it was built from.
            CreateMap<RENBEBEX.DAL.Entities.Thresholds.Threshold, RENBEBEX.BOL.Domain.Thresholds.Threshold>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lThresholdID))
                .ForMember(d => d.AllDataQualifiers, o => o.MapFrom(s => s.bAllDataQualifiers.GetValueOrDefault()))
                .ForMember(d => d.AllSamplePoints, o => o.MapFrom(s => s.bAllSamplePoints.GetValueOrDefault()))
                .ForMember(d => d.AllSampleTypes, o => o.MapFrom(s => s.bAllSampleTypes.GetValueOrDefault()))
                .ForMember(d => d.AllDataSources, o => o.MapFrom(s => s.bAllSources.GetValueOrDefault()))
                .ForMember(d => d.AllVariables, o => o.MapFrom(s => s.bAllVariables.GetValueOrDefault()))
                .ForMember(d => d.Preset, o => o.MapFrom(s => s.bPreset))
                .ForMember(d => d.Status, o => o.MapFrom(s => (RENBEBEX.BOL.Domain.Enums.Infrastructure.StatusState)s.lStatusID.GetValueOrDefault()))
                .ForMember(d => d.UpdateDate, o => o.MapFrom(s => s.dtUpdate))
                .ForMember(d => d.UpdateUserId, o => o.MapFrom(s => s.lUpdateUserID))
                .ForMember(d => d.UpdateUsername, o => o.Ignore());
            // KeyValuePair is immutable, so it is built through its constructor from the id and
            // name instead of by member mapping.
            CreateMap<RENBEBEX.DAL.Entities.Thresholds.Threshold, KeyValuePair<int, string>>()
                .ConstructUsing(x => new KeyValuePair<int, string>(x.lThresholdID, x.sName));
            
            // Only the id and name need explicit mapping because their source names differ.
            CreateMap<RENBEBEX.DAL.Entities.Thresholds.ThresholdFolder, RENBEBEX.BOL.Domain.Thresholds.ThresholdFolder>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lThresholdFolderId))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sFolderName));
            // Builds an id/name pair for a folder through the constructor, for the same reason as
            // the threshold pair.
            CreateMap<RENBEBEX.DAL.Entities.Thresholds.ThresholdFolder, KeyValuePair<int, string>>()
                .ConstructUsing(s => new KeyValuePair<int, string>(s.lThresholdFolderId, s.sFolderName));
        }
    }
}
