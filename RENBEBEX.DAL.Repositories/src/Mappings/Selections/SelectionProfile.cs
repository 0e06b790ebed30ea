/*
 * Configures AutoMapper maps that turn selection stored-procedure results and table rows into
 * domain objects. The constructor registers every map at once. The current-selection-row map is
 * the most involved: it picks between two sets of date columns depending on whether the date type
 * is LastUpdate. It also deserialises the sample and lab reference strings through a service
 * shared by that map's lambdas. The other maps mostly rename columns, fix constant values or
 * ignore members, and leave same-named members to AutoMapper's convention matching.
 */
using AutoMapper;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Enums.Selections;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Selections;
using RENBEBEX.BOL.Interfaces.Services.Selection;
using RENBEBEX.BOL.Services.Selection;
using RENBEBEX.DAL.Entities.Selections;
using RENBEBEX.DAL.Results.Selections;
using Selection = RENBEBEX.BOL.Domain.Selections.Selection;

namespace RENBEBEX.DAL.Repositories.Mappings.Selections
{
    /// <summary>
    /// These maps only take effect once this profile is added to a mapper configuration.
    /// </summary>
    public class SelectionProfile : BaseAlriViobaseProfile
    {
        /// <summary>
        /// For the current-row map, when bIncludeAllDates is true, DateOption is AllDates whatever
        /// the date type, though the dates, units and multiple still follow the LastUpdate switch.
        /// Otherwise the column read depends on lDateTypeOption. If it equals LastUpdate,
        /// DateOption comes from lLastUpdateDateOption and StartDate from dtLastUpdateFrom. Any
        /// other value uses lDateOption and dtStart. The chosen nullable option column must hold a
        /// value, because .Value is read. The duplicate-name map fills both ShortName and LongName
        /// from the one store name and fixes bDeleted to false and lStatusID to 0. The date-range
        /// map relies wholly on same-named members.
        /// </summary>
        public SelectionProfile()
        {
            // Created once per profile and captured by the mapping lambdas below, so the one
            // instance serves every later mapping. Deserialise runs on each map call for both
            // sSampleRef and sLabRef.
            IReferenceRuleSerialisationService referenceRuleSerialisationService = new ReferenceRuleSerialisationService();

            // sproc_WEB_Selection_CurrentSelectionRow_Result
            CreateMap<sproc_WEB_Selection_CurrentSelectionRow_Result, Selection>()
                .ForMember(d => d.StartDate, o => o.MapFrom(s => s.lDateTypeOption == (int)RENBEBEX.BOL.Domain.Enums.Selections.DateType.LastUpdate ? s.dtLastUpdateFrom : s.dtStart))
                .ForMember(d => d.EndDate, o => o.MapFrom(s => s.lDateTypeOption == (int)RENBEBEX.BOL.Domain.Enums.Selections.DateType.LastUpdate ? s.dtLastUpdateBefore : s.dtEnd))
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lSelectionID))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sSelectionStoreName))
                .ForMember(d => d.IncludeAllDataSources, o => o.MapFrom(s => s.bIncludeAllSources))
                .ForMember(d => d.DateOption, o => o.MapFrom((s, d) => s.bIncludeAllDates ? DateOption.AllDates : s.lDateTypeOption != (int)RENBEBEX.BOL.Domain.Enums.Selections.DateType.LastUpdate ? (DateOption)s.lDateOption.Value : (DateOption)s.lLastUpdateDateOption.Value))
                .ForMember(d => d.DateMultipleUnit, o => o.MapFrom(s => s.lDateTypeOption == (int)RENBEBEX.BOL.Domain.Enums.Selections.DateType.LastUpdate ? s.lLastUpdateDateUnitsID : s.lDateUnitsID))
                .ForMember(d => d.DateMultiple, o => o.MapFrom(s => s.lDateTypeOption == (int)RENBEBEX.BOL.Domain.Enums.Selections.DateType.LastUpdate ? s.lLastUpdateDateMultiple : s.lDateMultiple))
                .ForMember(d => d.DateType, o => o.MapFrom(s => s.lDateTypeOption))
                .ForMember(d => d.StatusFilter, o => o.MapFrom(s => BOL.Domain.Objects.StatusFilter.FromInt(s.lStatusFilterID)))
                .ForMember(d => d.UpdatedDate, o => o.MapFrom(s => s.dtUpdate))
                .ForMember(d => d.SampleRefMatches, o => o.MapFrom(s => referenceRuleSerialisationService.Deserialise(s.sSampleRef)))
                .ForMember(d => d.LabRefMatches, o => o.MapFrom(s => referenceRuleSerialisationService.Deserialise(s.sLabRef)));

            // tblSelection
            CreateMap<tblSelection, Selection>()
                .ForMember(d => d.Id, o => o.MapFrom(s => s.lSelectionID))
                .ForMember(d => d.Name, o => o.MapFrom(s => s.sSelectionStoreName))
                .ForMember(d => d.StartDate, o => o.Ignore())
                .ForMember(d => d.EndDate, o => o.Ignore())
                .ForMember(d => d.DateMultipleUnit, o => o.Ignore());

            // CheckSelectionNameResult
            CreateMap<CheckSelectionNameResult, DuplicateEntity>()
                .ForMember(d => d.ID, o => o.MapFrom(s => s.lSelectionId))
                .ForMember(d => d.LongName, o => o.MapFrom(s => s.sSelectionStoreName))
                .ForMember(d => d.ShortName, o => o.MapFrom(s => s.sSelectionStoreName))
                .ForMember(d => d.bDeleted, o => o.MapFrom(s => false))
                .ForMember(d => d.lStatusID, o => o.MapFrom(s => (byte)0))
                .ForMember(d => d.bAlias, o => o.Ignore());

            // sproc_WEB_Selection_Summary_Fast_Result
            CreateMap<sproc_WEB_Selection_Summary_Fast_Result, SelectionInfo>()
                .ForMember(d => d.SelectionEnd, o => o.MapFrom(s => s.dtSelectionTo))
                .ForMember(d => d.SelectionStart, o => o.MapFrom(s => s.dtSelectionFrom))
                .ForMember(d => d.DateOption, o => o.MapFrom((a, b) => !a.bIncludeAllDates ? (DateOption)a.lDateTypeOption : DateOption.AllDates))
                .ForMember(d => d.NumberOfSamplePointsWithData, o => o.MapFrom(s => s.iSamplePointsData))
                .ForMember(d => d.NumberOfThresholdBreachCount, o => o.MapFrom(s => s.iTotalBreaches))
                .ForMember(d => d.NumberOfVariablesWithData, o => o.MapFrom(s => s.iVariablesWithData))
                .ForMember(d => d.TotalDataPoints, o => o.MapFrom(s => s.iTotalDPs));

            // SelectionDateRangeResult
            CreateMap<SelectionDateRangeResult, SelectionDateRange>();
        }
    }
}
