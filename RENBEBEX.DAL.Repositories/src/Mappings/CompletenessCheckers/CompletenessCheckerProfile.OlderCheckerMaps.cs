/*
 * Registers AutoMapper maps that turn a schedule type and two stored-procedure result rows into
 * CompletenessChecker objects. Each map turns an inactive flag into Active, and members not
 * configured here are left to AutoMapper's same-name matching.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.DAL.Entities;
using RENBEBEX.DAL.Entities.MonitoringSchedules;
using RENBEBEX.DAL.Results;
using RENBEBEX.DAL.Results.CompletenessCheckers;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;

namespace RENBEBEX.DAL.Repositories.Mappings.CompletenessCheckers;

/// <summary>
/// CompletenessCheckerProfile - contains the mappings between business object and entity
/// </summary>
public partial class CompletenessCheckerProfile : BaseAlriViobaseProfile
{
    #region Public Methods

    public CompletenessCheckerProfile()
        : base()
    {
        // Active is the negation of Inactive. A missing import-delay or data-frequency unit falls
        // back to Months, so a null ImportDelayUnit maps to Months and a set one is cast to the
        // HighFrequencyUnit value.
        CreateMap<MonitoringSchedule, MonitoringSchedules.CompletenessChecker>()
            .ForMember(dest => dest.Active, map => map.MapFrom(src => !src.Inactive))
            .ForMember(dest => dest.ImportDelayUnit, map => map.MapFrom(src => src.ImportDelayUnit.HasValue ? (HighFrequencyUnit)src.ImportDelayUnit : HighFrequencyUnit.Months))
            .ForMember(dest => dest.DataFrequencyUnit, map => map.MapFrom(src => src.DataFrequencyUnit == null ? HighFrequencyUnit.Months : (HighFrequencyUnit)src.DataFrequencyUnit))
            ;

        CreateMap<usp_CompletenessChecker_ListBySelection_Result, MonitoringSchedules.CompletenessChecker>()
            .ForMember(dest => dest.Active, map => map.MapFrom(src => !src.bInactive))
            ;

        // The numeric lStatusID is cast straight to StatusState, so its values must match that
        // enum's values.
        CreateMap<usp_CompletenessChecker_List_Result, MonitoringSchedules.CompletenessChecker>()
            .ForMember(dest => dest.Active, map => map.MapFrom(src => !src.bInactive))
            .ForMember(dest => dest.Status, map => map.MapFrom(src => (StatusState)src.lStatusID))
            ;
    }
    #endregion Public Methods
}
