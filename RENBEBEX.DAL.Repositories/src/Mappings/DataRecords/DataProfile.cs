/*
 * Defines AutoMapper maps that turn stored-procedure result rows and a data table entity into
 * domain objects for data readings, their history, threshold breaches and previous readings. The
 * constructor registers every map, and each map renames the Hungarian-prefixed source columns to
 * domain members. Members not listed are left to AutoMapper's same-name matching, and ignored
 * members keep whatever value the destination already has.
 */
using System.Globalization;
using AutoMapper;
using RENBEBEX.BOL.Domain.Data;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.DAL.Entities.Datums;
using RENBEBEX.DAL.Results.Datums;

namespace RENBEBEX.DAL.Repositories.Mappings.DataRecords;

public class DataProfile : BaseAlriViobaseProfile
{
    public DataProfile()
    {
        // Besides renaming columns, this map converts the integer status IDs for the reading,
        // site, sample point, variable and source into the Status enum by direct cast. An ID with
        // no matching enum member still casts and yields an undefined Status value.
        CreateMap<sproc_WEB_LoadData_Result, DatumHistory>()
            .ForMember(d => d.Id, (o) => o.MapFrom(s => s.lDataID))
            .ForMember(d => d.UpdateDate, (o) => o.MapFrom(s => s.dtUpdate))
            .ForMember(d => d.SamplePointName, (o) => o.MapFrom(s => s.sSamplePointLongName))
            .ForMember(d => d.IsThresholdBreach, (o) => o.MapFrom(s => s.bThresholdBreach))
            .ForMember(d => d.AnalysisDate, (o) => o.MapFrom(s => s.dtAnalysis))
            .ForMember(d => d.VariableName, (o) => o.MapFrom(s => s.sVariableLongName))
            .ForMember(d => d.Source, (o) => o.MapFrom(s => s.sSourceName))
            .ForMember(d => d.NumericValue, (o) => o.MapFrom(s => s.dValue))
            .ForMember(d => d.OriginalText, (o) => o.MapFrom(s => s.sOriginalText))
            .ForMember(d => d.OriginalTextCulture, (o) => o.MapFrom(s => s.sCultureName))
            .ForMember(d => d.HasChanged, (o) => o.Ignore())
            .ForMember(d => d.UserDefinedValues, (o) =>
            {
                // Reuses the collection the destination already holds instead of assigning a new
                // instance to UserDefinedValues.
                o.UseDestinationValue();
                // Builds one pair per user-defined column, keyed by its position, and includes
                // null values. For example, sUDF3 = "abc" and sUDF4 = null yield (3, "abc") and
                // (4, null), so all five keys are always present.
                o.MapFrom((s, _) =>
                    new List<KeyValuePair<int, string?>>
                    {
                        new(1, s.sUDF1),
                        new(2, s.sUDF2),
                        new(3, s.sUDF3),
                        new(4, s.sUDF4),
                        new(5, s.sUDF5),
                    });
            })
            .ForMember(d => d.Status, (o) => o.MapFrom(s => (Status)s.lStatusID))
            .ForMember(d => d.SiteStatus, (o) => o.MapFrom(s => (Status)s.lSiteStatusId))
            .ForMember(d => d.SamplePointStatus, (o) => o.MapFrom(s => (Status)s.lSamplePointStatusId))
            .ForMember(d => d.VariableStatus, (o) => o.MapFrom(s => (Status)s.lVariableStatusId))
            .ForMember(d => d.SourceStatus, (o) => o.MapFrom(s => (Status)s.lSourceStatusId));

        // The history result maps to the same DatumHistory type but adds the X, Y and Z location
        // values. It defines no user-defined or status mappings and ignores the calculation,
        // validation and import members.
        CreateMap<sproc_WEB_LoadDataHistory_Result, DatumHistory>()
            .ForMember(d => d.Id, (o) => o.MapFrom(s => s.lDataID))
            .ForMember(d => d.UpdateDate, (o) => o.MapFrom(s => s.dtUpdate))
            .ForMember(d => d.SamplePointName, (o) => o.MapFrom(s => s.sSamplePointLongName))
            .ForMember(d => d.IsThresholdBreach, (o) => o.MapFrom(s => s.bThresholdBreach))
            .ForMember(d => d.AnalysisDate, (o) => o.MapFrom(s => s.dtAnalysis))
            .ForMember(d => d.VariableName, (o) => o.MapFrom(s => s.sVariableLongName))
            .ForMember(d => d.Source, (o) => o.MapFrom(s => s.sSourceName))
            .ForMember(d => d.LocationX, (o) => o.MapFrom(s => s.dLocationX))
            .ForMember(d => d.LocationY, (o) => o.MapFrom(s => s.dLocationY))
            .ForMember(d => d.LocationZ, (o) => o.MapFrom(s => s.dLocationZ))
            .ForMember(d => d.NumericValue, (o) => o.MapFrom(s => s.dValue))
            .ForMember(d => d.OriginalText, (o) => o.MapFrom(s => s.sOriginalText))
            .ForMember(d => d.OriginalTextCulture, (o) => o.MapFrom(s => s.sCultureName))
            .ForMember(d => d.HasChanged, o => o.Ignore())
            .ForMember(d => d.CalcStatus, o => o.Ignore())
            .ForMember(d => d.AutoValidation, o => o.Ignore())
            .ForMember(d => d.ImportDataId, o => o.Ignore())
            ;

        // Only the underscore-named threshold columns and the ID need explicit mapping; other
        // BreachedData members match by name.
        CreateMap<usp_Data_ListBreachesForCalendar_Result, BreachedData>()
           .ForMember(d => d.Id, o => o.MapFrom(s => s.lDataID))
           .ForMember(d => d.ThresholdName, o => o.MapFrom(s => s.Threshold_Name))
           .ForMember(d => d.LevelType, o => o.MapFrom(s => s.Level_Type));

        // LevelType is ignored, so the aggregate keeps the destination's existing value for it.
        CreateMap<usp_Data_ListBreachesForCalendarAggregated_Result, BreachedDataAggregate>()
           .ForMember(d => d.LevelType, o => o.Ignore());

        // ThresholdId is ignored because no source column is mapped to it.
        CreateMap<usp_Data_GetBreachDetailsResult, BreachDetails>()
        .ForMember(d => d.Id, o => o.MapFrom(s => s.lDataID))
        .ForMember(d => d.SamplePointName, o => o.MapFrom(s => s.sSamplePoint))
        .ForMember(d => d.SiteName, o => o.MapFrom(s => s.sSite))
        .ForMember(d => d.ThresholdName, o => o.MapFrom(s => s.Threshold_Name))
        .ForMember(d => d.LevelType, o => o.MapFrom(s => s.Level_Type))
        .ForMember(d => d.VariableName, o => o.MapFrom(s => s.sVariable))
        .ForMember(d => d.ThresholdId, o => o.Ignore());

        // Value is a string. A numeric dValue is formatted with the current thread culture, and
        // sText is used when dValue is null. For example, 1.5 becomes "1,5" under a French
        // culture, so the output depends on the culture in effect at mapping time.
        CreateMap<tblData, PreviousReading>()
            .ForMember(d => d.Value, o => o.MapFrom(s => s.dValue.HasValue ? s.dValue.Value.ToString(CultureInfo.CurrentCulture) : s.sText));
    }
}
